/*
 * Manages source records through DAFuente. Operations are create, update, delete, a state change
 * by code, searches by text criterion or by criterion plus a request code, a read by code, and a
 * most-used sources report for a date range. Every method makes one DAFuente call whose exceptions
 * pass to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLFuente
    {
        public static void Nuevo(BEFuente oBE)
        {
            try { DAFuente.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Actualizar(BEFuente oBE)
        {
            try { DAFuente.Update(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void ActualizarEstadoFuente(int Cod_Fue, int Est_Fue)
        {
            // Changes only the state value of one source, by code, without the full BEFuente
            // entity that Actualizar needs.
            try { DAFuente.ActualizarEstadoFuente(Cod_Fue, Est_Fue); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static void Borrar(BEFuente oBE)
        {
            try { DAFuente.Delete(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static DataTable ObtenerTodos(string strCriterio)
        {
            DataTable dtResult = null;
            try { dtResult = DAFuente.ObtenerTodos(strCriterio); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerTodosxRDC(string strCriterio, int Cod_Sol)
        {
            DataTable dtResult = null;
            // Takes the text criterion of ObtenerTodos plus a request code, and passes both
            // unchanged to DAFuente.ObtenerTodosxRDC.
            try { dtResult = DAFuente.ObtenerTodosxRDC(strCriterio, Cod_Sol); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerUno(int Cod_Fue)
        {
            DataTable dtResult = null;
            try { dtResult = DAFuente.ObtenerUno(Cod_Fue); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataSet ReporteFuentesMasUtilizados(DateTime Fecha_ini,DateTime Fecha_fin)
        {
            DataSet dtResult = null;
            // The report comes back as a DataSet, so it can hold several tables; it stays null if
            // the data call fails.
            try { dtResult = DAFuente.ReporteFuentesMasUtilizados(Fecha_ini, Fecha_fin); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
