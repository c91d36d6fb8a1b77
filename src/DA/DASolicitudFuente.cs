/*
 * Keeps source requests (SOLICITUD_FUENTE) that belong to a request, each with a path, state and
 * requester. It also reads their lines joined to the FUENTE catalog. Insert returns the new
 * Cod_SolFue to the caller rather than setting it on the entity, so Auditoria and the updates need
 * that returned value.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DASolicitudFuente
    {
        public static int Insert(BESolicitudFuente oBE) =>
            Entero("insert into SOLICITUD_FUENTE (Cod_Sol, Rut_SolFue, Est_SolFue, Fec_SolFue, Cod_Usu) values ($1, $2, $3, $4, $5) returning Cod_SolFue",
                oBE.Cod_Sol, oBE.Rut_SolFue, oBE.Est_SolFue, oBE.Fec_SolFue, oBE.Cod_Usu);

        public static void Auditoria(int Cod_SolFue, int Usuario) => Auditar("SOLICITUD_FUENTE", "Cod_SolFue", Cod_SolFue, Usuario);

        /// <summary>
        /// Deletes the source request with its lines.
        /// </summary>
        public static void Delete(BESolicitudFuente oBE) => Ejecutar("delete from SOLICITUD_FUENTE where Cod_SolFue = $1", oBE.Cod_SolFue);

        /// <summary>
        /// The update also matches Cod_Sol, so a Cod_SolFue paired with a different request changes
        /// no row.
        /// </summary>
        public static void Actualiza_RutaSolFue(int Cod_SolFue, int Cod_Sol, string Rut_SolFue) =>
            Ejecutar("update SOLICITUD_FUENTE set Rut_SolFue = $3 where Cod_SolFue = $1 and Cod_Sol = $2", Cod_SolFue, Cod_Sol, Rut_SolFue);

        /// <summary>
        /// Only the state changes; path and request stay as stored.
        /// </summary>
        public static void Actualiza_EstadoSolFue(int Cod_SolFue, int Est_SolFue) => Ejecutar("update SOLICITUD_FUENTE set Est_SolFue = $2 where Cod_SolFue = $1", Cod_SolFue, Est_SolFue);

        /// <summary>
        /// A 0 for either argument drops that filter; for example (0, 1) lists every source request
        /// in state 1, ordered by key.
        /// </summary>
        public static DataTable ObtenerTodos(int intCodSolFuentes, int intEstado) =>
            Tabla("select * from SOLICITUD_FUENTE where ($1 = 0 or Cod_SolFue = $1) and ($2 = 0 or Est_SolFue = $2) order by Cod_SolFue", intCodSolFuentes, intEstado);

        /// <summary>
        /// Returns an empty table when the code is unknown.
        /// </summary>
        public static DataTable ObtenerUno(int intCodSolFuentes) => Tabla("select * from SOLICITUD_FUENTE where Cod_SolFue = $1", intCodSolFuentes);

        /// <summary>
        /// The request's lines with their source names; a non-zero source code keeps that line only.
        /// </summary>
        public static DataTable ObtenerDetalle(int intCod_SolFue, int intCod_Fue) =>
            Tabla("select d.*, f.Nom_Fue, f.Rut_Fue from DETALLE_SOLICITUD_FUENTE d join FUENTE f on f.Cod_Fue = d.Cod_Fue where d.Cod_SolFue = $1 and ($2 = 0 or d.Cod_Fue = $2) order by f.Nom_Fue",
                intCod_SolFue, intCod_Fue);
    }
}
