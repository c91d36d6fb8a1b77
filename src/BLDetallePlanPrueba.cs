/*
 * Forwards test plan detail inserts, and the read of all detail rows for one plan code, to
 * DADetallePlanPrueba. Any exception is handed to BusinessLogicBase.Publish, and a null table is
 * returned when the read fails.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLDetallePlanPrueba
    {


        public static void Nuevo(BEDetallePlanPrueba oBE)
        {
            try { DADetallePlanPrueba.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static DataTable ObtenerDetallePlanPrueba(int intCodPlan)
        {
            DataTable dtResult = null;
            try { dtResult = DADetallePlanPrueba.ObtenerDetallePlanPrueba(intCodPlan); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
