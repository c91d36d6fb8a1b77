/*
 * Source lines of a source request are keyed by Cod_SolFue plus Cod_Fue and support insert,
 * update, delete and reads. An update changes only the reply fields Est_FueSol and Obs_Fue.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DADetalleSolicitudFuente
    {
        public static void Insert(BEDetalleSolicitudFuente oBE) =>
            Ejecutar("insert into DETALLE_SOLICITUD_FUENTE (Cod_SolFue, Cod_Fue, Est_FueSol, Obs_Fue) values ($1, $2, $3, $4)", oBE.Cod_SolFue, oBE.Cod_Fue, oBE.Est_FueSol, oBE.Obs_Fue);

        /// <summary>
        /// Delegates to ActualizaRptaSolicitudFuente, so the entity form and the separate-argument
        /// form run the same statement. Only state and observation change.
        /// </summary>
        public static void Update(BEDetalleSolicitudFuente oBE) => ActualizaRptaSolicitudFuente(oBE.Cod_SolFue, oBE.Cod_Fue, oBE.Est_FueSol, oBE.Obs_Fue);

        /// <summary>
        /// Production's reply on one source of the request: its state and observation.
        /// </summary>
        public static void ActualizaRptaSolicitudFuente(int intCod_SolFue, int intCod_Fue, int intEst_FueSol, string strObs_Fue) =>
            Ejecutar("update DETALLE_SOLICITUD_FUENTE set Est_FueSol = $3, Obs_Fue = $4 where Cod_SolFue = $1 and Cod_Fue = $2", intCod_SolFue, intCod_Fue, intEst_FueSol, strObs_Fue);

        public static void Delete(BEDetalleSolicitudFuente oBE) => Ejecutar("delete from DETALLE_SOLICITUD_FUENTE where Cod_SolFue = $1 and Cod_Fue = $2", oBE.Cod_SolFue, oBE.Cod_Fue);

        /// <summary>
        /// Lists every line of every request, grouped by Cod_SolFue.
        /// </summary>
        public static DataTable ObtenerTodos() => Tabla("select * from DETALLE_SOLICITUD_FUENTE order by Cod_SolFue, Cod_Fue");

        public static DataTable ObtenerUno(BEDetalleSolicitudFuente oBE) => Tabla("select * from DETALLE_SOLICITUD_FUENTE where Cod_SolFue = $1 and Cod_Fue = $2", oBE.Cod_SolFue, oBE.Cod_Fue);
    }
}
