/*
 * Connects observation detail handling to DADetalleObservacion: new detail rows, reads by
 * observation code or case number, a reply text update per case, and a returns report per
 * developer over a date range. Each method is a single data call whose exceptions go to
 * BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLDetalleObservacion
    {
        public static void Nuevo(BEDetalleObservacion oBE)
        {
            try { DADetalleObservacion.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerTodos(int intCodObs)
        {
            DataTable dtResult = null;
            // Reads only the detail rows of one observation code, through
            // DADetalleObservacion.ObtenerDetalleObservacion.
            try { dtResult = DADetalleObservacion.ObtenerDetalleObservacion(intCodObs); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static void ActualizarReplica(int intNroCaso, string strReplica)
        {
            // The reply string is passed on unchanged for one case number, including null or empty
            // text.
            try { DADetalleObservacion.ActualizarReplica(intNroCaso, strReplica); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static DataTable ObtenerDatosDetalleObservacion(int intNroCaso)
        {
            DataTable dtResult = null;
            try { dtResult = DADetalleObservacion.ObtenerDatosDetalleObservacion(intNroCaso); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataSet ReporteDevolucionesxProgramador(DateTime Fecha_ini, DateTime Fecha_fin, int Cod_Desa)
        {
            // Holds a DataSet, which can carry several tables, and stays null if the report query
            // fails.
            DataSet dtResult = null;
            try { dtResult = DADetalleObservacion.ReporteDevolucionesxProgramador(Fecha_ini, Fecha_fin, Cod_Desa); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


    }
}
