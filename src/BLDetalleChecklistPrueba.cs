/*
 * Forwards checklist detail inserts and reads to DADetalleChecklistPrueba and routes any exception
 * to BusinessLogicBase.Publish. The read returns null when the data call throws and Publish
 * returns normally.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLDetalleChecklistPrueba
    {
        public static void Nuevo(BEDetalleChecklistPrueba oBE)
        {
            try { DADetalleChecklistPrueba.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerDetalleChecklistPrueba(int intCheckId)
        {
            DataTable dtResult = null;
            try { dtResult = DADetalleChecklistPrueba.ObtenerDetalleChecklistPrueba(intCheckId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
