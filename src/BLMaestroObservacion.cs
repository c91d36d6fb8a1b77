/*
 * Creates observations, records audits and lists observations by number through
 * DAMaestroObservacion, handing exceptions to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLMaestroObservacion
    {
        public static int Nuevo(BEMaestroObservacion oBE)
        {
            int Nro_Obs = 0;
            // Returns 0 if DAMaestroObservacion.Insert throws and Publish returns, so callers
            // cannot tell a failed insert from one the data layer numbered 0.
            try { Nro_Obs = DAMaestroObservacion.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Nro_Obs;
        }

        public static void Auditoria(int Nro_Obs, int Usuario)
        {
            try { DAMaestroObservacion.Auditoria(Nro_Obs, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerTodos(int intNro_Obs)
        {
            DataTable dtResult = null;
            try { dtResult = DAMaestroObservacion.ObtenerTodos(intNro_Obs); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
