/*
 * Manages source requests through DASolicitudFuente. Nuevo returns a request code, and further
 * methods record audits, delete, set a path string or a state for one request, and read requests
 * by code and state, a single request, or the detail for a request and source pair. Exceptions
 * from each data call go to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLSolicitudFuente
    {
        public static int Nuevo(BESolicitudFuente oBE)
        {
            int Cod_Sol = 0;
            // 0 is returned when the insert throws and Publish returns normally.
            try { Cod_Sol = DASolicitudFuente.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Cod_Sol;
        }

        public static void Auditoria(int Cod_SolFue, int Usuario)
        {
            try { DASolicitudFuente.Auditoria(Cod_SolFue, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Borrar(BESolicitudFuente oBE)
        {
            try { DASolicitudFuente.Delete(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Actualiza_RutSolFue(int Cod_SolFue, int Cod_Sol, string Rut_SolFue)
        {
            // Both Cod_SolFue and Cod_Sol go with the path text to
            // DASolicitudFuente.Actualiza_RutaSolFue, whose name differs from this method's by one
            // letter, so searches must use both spellings.
            try { DASolicitudFuente.Actualiza_RutaSolFue(Cod_SolFue, Cod_Sol, Rut_SolFue); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Actualiza_EstSolFue(int Cod_SolFue, int Est_SolFue)
        {
            // Only the state value is sent for the request code given.
            try { DASolicitudFuente.Actualiza_EstadoSolFue(Cod_SolFue, Est_SolFue); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }
        public static DataTable ObtenerTodos(int intCodSolFuentes, int intEstado)
        {
            DataTable dtResult = null;
            try { dtResult = DASolicitudFuente.ObtenerTodos(intCodSolFuentes, intEstado); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static DataTable ObtenerUno(int intCodSolFuentes)
        {
            DataTable dtResult = null;
            try { dtResult = DASolicitudFuente.ObtenerUno(intCodSolFuentes); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerDetalle(int intCod_SolFue, int intCod_Fue)
        {
            DataTable dtResult = null;
            // Reads the detail for one request code paired with one source code.
            try { dtResult = DASolicitudFuente.ObtenerDetalle(intCod_SolFue, intCod_Fue); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

    }
}
