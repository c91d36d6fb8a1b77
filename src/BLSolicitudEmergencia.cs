/*
 * Drives emergency requests through DASolicitudEmergencia. Nuevo returns a request code, and the
 * other methods identify a request by a Cod_Sol_Emergencia code to record audits, change state,
 * store results text, delete or read it. A date-range report of emergency passes comes back as a
 * DataSet. Each method is one data call whose exceptions pass to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLSolicitudEmergencia
    {
        #region Solicitud Emergencia

        public static int Nuevo(BESolicitudEmergencia oBE)
        {
            int Cod_Sol_Emergencia = 0;
            // Stays 0 if the insert throws and Publish returns normally, so 0 marks a request that
            // was not created.
            try { Cod_Sol_Emergencia = DASolicitudEmergencia.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Cod_Sol_Emergencia;
        }

        public static void Auditoria(int Cod_Sol_Emergencia, int Usuario)
        {
            try { DASolicitudEmergencia.Auditoria(Cod_Sol_Emergencia, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        /// <summary>
        /// Deletes the emergency request with its detail lines.
        /// </summary>
        public static void Borrar(BESolicitudEmergencia oBE)
        {
            try { DASolicitudEmergencia.Delete(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Insert_DetalleSolicitudReversa(int Cod_Sol_Reversa, int Cod_Fue, DateTime Fec_Nue, DateTime Fec_Ant)
        {
            try { DASolicitudReversa.Insert_DetalleSolicitudReversa(Cod_Sol_Reversa, Cod_Fue, Fec_Nue, Fec_Ant); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void ActualizarEstado(int Cod_Sol_Emergencia, int Est_Sol_Eme)
        {
            // Changes state by code alone, so no entity has to be built first.
            try { DASolicitudEmergencia.Actualiza_Estado(Cod_Sol_Emergencia, Est_Sol_Eme); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void ActualizarResultados(int Cod_Sol_Emergencia, string Resultados)
        {
            // The results string goes to the data layer unchanged, including null or empty text.
            try { DASolicitudEmergencia.Actualiza_Resultados(Cod_Sol_Emergencia, Resultados); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static DataTable ObtenerTodos(int intCod_Sol_Emergencia, int intEstado)
        {
            DataTable dtResult = null;
            // Both the request code and the state go to DASolicitudEmergencia.ObtenerTodos; null
            // comes back if that call fails.
            try { dtResult = DASolicitudEmergencia.ObtenerTodos(intCod_Sol_Emergencia, intEstado); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
  

        public static DataSet ReportePasesEmergencia(DateTime Fecha_ini, DateTime Fecha_fin)
        {
            DataSet dtResult = null;
            try { dtResult = DASolicitudEmergencia.ReportePasesEmergencia(Fecha_ini, Fecha_fin); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
        #endregion
    }
}
