using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    /// <summary>
    /// Pass-through for RDC content; failures are only logged.
    /// </summary>
    public class BLContenidoRDC
    {
        public static void Nuevo(BEContenidoRDC oBE)
        {
            try { DAContenidoRDC.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        /// <summary>
        /// The parameter is named Nro_Check but is passed on as the audit key for RDC content.
        /// </summary>
        public static void Auditoria(int Nro_Check, int Usuario)
        {
            try { DAContenidoRDC.Auditoria(Nro_Check, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        /// <summary>
        /// Returns null when the query throws.
        /// </summary>
        public static DataTable ObtenerContenidoRDCPorCodRDC(int intCodRDC)
        {
            DataTable dtResult = null;
            try { dtResult = DAContenidoRDC.ObtenerContenidoRDCPorCodRDC(intCodRDC); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

    }
}
