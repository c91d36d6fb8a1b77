using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DADetalleSolicitudEmergencia
    {
        /// <summary>
        /// Writes a line (Cod_Fue, Obs_Det) of the entity's emergency pass per table row, all in one transaction.
        /// </summary>
        public static void IngresoDetalle(BEDetalleSolicitudEmergencia oBE, DataTable dt) => EnTransaccion(sentencia =>
        {
            foreach (DataRow dr in dt.Rows)
                sentencia("insert into DETALLE_SOLICITUD_EMERGENCIA (Cod_Sol_Emergencia, Cod_Fue, Obs_Det) values ($1, $2, $3)", oBE.Cod_Sol_Emergencia, dr["Cod_Fue"], dr["Obs_Det"]);
        });

        public static DataTable ObtenerTodos(BEDetalleSolicitudEmergencia oBE) =>
            Tabla("select d.*, f.Nom_Fue from DETALLE_SOLICITUD_EMERGENCIA d join FUENTE f on f.Cod_Fue = d.Cod_Fue where d.Cod_Sol_Emergencia = $1 order by f.Nom_Fue", oBE.Cod_Sol_Emergencia);
    }
}
