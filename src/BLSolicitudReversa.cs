/*
 * Runs reversal requests through DASolicitudReversa. Nuevo returns a request code, detail lines
 * are added one source at a time with a new and a previous date, and separate methods set the
 * state, the JP comment, the observations and the results text. Reads cover lists by code and
 * state, a single request, the detail for a request and RDC code, and a date-range report. Every
 * call is wrapped so that its exceptions reach BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLSolicitudReversa
    {
        #region Solicitud Reversa

        public static int Nuevo(BESolicitudReversa oBE)
        {
            int Cod_Sol_Reversa = 0;
            // Stays 0 if DASolicitudReversa.Insert throws and Publish returns normally, so 0 means
            // no reversal request code was obtained.
            try { Cod_Sol_Reversa = DASolicitudReversa.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Cod_Sol_Reversa;
        }

        public static void Auditoria(int Cod_Sol_Reversa, int Usuario)
        {
            try { DASolicitudReversa.Auditoria(Cod_Sol_Reversa, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        /// <summary>
        /// Deletes the reversal request with its detail lines.
        /// </summary>
        public static void Borrar(BESolicitudReversa oBE)
        {
            try { DASolicitudReversa.Delete(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Insert_DetalleSolicitudReversa(int Cod_Sol_Reversa, int Cod_Fue, DateTime Fec_Nue, DateTime Fec_Ant)
        {
            // Adds one detail line per call: a source code with its new date Fec_Nue and previous
            // date Fec_Ant. Several sources need several calls.
            try { DASolicitudReversa.Insert_DetalleSolicitudReversa(Cod_Sol_Reversa, Cod_Fue, Fec_Nue, Fec_Ant); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void ActualizarEstado(int Cod_Sol_Reversa, int Est_Sol_Rev)
        {
            // Only the state value is sent for the request code, so no entity is needed.
            try { DASolicitudReversa.Actualiza_Estado(Cod_Sol_Reversa, Est_Sol_Rev); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void ActualizarComentarioJP(int Cod_Sol_Reversa, string Comentario_JP)
        {
            // Sends only the JP comment string for one request. Observations and results have
            // their own update methods, each with one string.
            try { DASolicitudReversa.Actualiza_ComentarioJP(Cod_Sol_Reversa, Comentario_JP); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void ActualizarObservaciones(int Cod_Sol_Reversa, string Observaciones)
        {
            try { DASolicitudReversa.Actualiza_Observaciones(Cod_Sol_Reversa, Observaciones); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static void ActualizarResultados(int Cod_Sol_Reversa, string Resultados)
        {
            try { DASolicitudReversa.Actualiza_Resultados(Cod_Sol_Reversa, Resultados); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        /// <summary>
        /// Reversal requests by code and state; 0 for either lists all.
        /// </summary>
        public static DataTable ObtenerTodos(int intCod_Sol_Reversa, int intEstado)
        {
            DataTable dtResult = null;
            // Forwards to DASolicitudReversa.ObtenerXEstado, the same data method
            // ObtenerUnoXEstado uses, so both run the same query for the same arguments.
            try { dtResult = DASolicitudReversa.ObtenerXEstado(intCod_Sol_Reversa, intEstado); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
           
        public static DataTable ObtenerUno(int intCod_Sol_Reversa)
        {
            DataTable dtResult = null;
            // Reads by request code alone, through DASolicitudReversa.ObtenerUno rather than the
            // state-filtered query.
            try { dtResult = DASolicitudReversa.ObtenerUno(intCod_Sol_Reversa); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

          public static DataTable ObtenerUnoXEstado(int intCod_Sol_Reversa, int intEst_Sol_Rev)
        {
            DataTable dtResult = null;
            try { dtResult = DASolicitudReversa.ObtenerXEstado(intCod_Sol_Reversa, intEst_Sol_Rev); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerDetalle(int Cod_Sol_Reversa, int Cod_RDC)
        {
            DataTable dtResult = null;
            // Pairs a reversal request code with an RDC code to read detail rows; null if the call
            // fails.
            try { dtResult = DASolicitudReversa.ObtenerDetalle(Cod_Sol_Reversa, Cod_RDC); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataSet ReportePasesReversados(DateTime Fecha_ini, DateTime Fecha_fin)
        {
            DataSet dtResult = null;
            // The report is a DataSet for the date range passed; null when the data call fails.
            try { dtResult = DASolicitudReversa.ReportePasesReversados(Fecha_ini, Fecha_fin); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
        #endregion
    }
}
