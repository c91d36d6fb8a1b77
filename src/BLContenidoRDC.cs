/*
 * Forwards RDC content operations to DAContenidoRDC: an insert, an audit record per content code
 * and user, and a read of the content rows for one RDC code. Each call's exceptions are routed to
 * BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLContenidoRDC
    {
        public static void Nuevo(BEContenidoRDC oBE)
        {
            try { DAContenidoRDC.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Auditoria(int Cod_Cont, int Usuario)
        {
            try { DAContenidoRDC.Auditoria(Cod_Cont, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerContenidoRDCPorCodRDC(int intCodRDC)
        {
            // Null is returned when the data call fails and Publish returns normally.
            DataTable dtResult = null;
            try { dtResult = DAContenidoRDC.ObtenerContenidoRDCPorCodRDC(intCodRDC); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

    }
}
