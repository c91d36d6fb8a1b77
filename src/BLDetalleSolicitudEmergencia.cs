/*
 * Hands emergency request details to DADetalleSolicitudEmergencia. Nuevo passes the entity
 * together with a DataTable of detail rows to IngresoDetalle, and ObtenerTodos reads rows by the
 * entity. Exceptions go to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLDetalleSolicitudEmergencia
    {
        public static void Nuevo(BEDetalleSolicitudEmergencia oBE, DataTable dt)
        {
            try { DADetalleSolicitudEmergencia.IngresoDetalle(oBE, dt); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }
        public static DataTable ObtenerTodos(BEDetalleSolicitudEmergencia oBE)
        {
            DataTable dtResult = null;
            try { dtResult = DADetalleSolicitudEmergencia.ObtenerTodos(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
