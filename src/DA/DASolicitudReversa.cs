/*
 * Records reversal requests for an RDC (SOLICITUD_REVERSA) and their detail lines, each line
 * naming a source with a new and an old date. Insert returns the new Cod_Sol_Reversa, which the
 * caller passes to Insert_DetalleSolicitudReversa once per line. Each call runs on its own
 * connection, so a header and its lines are not written in one transaction the way
 * DARDC.IngresoRDC writes its lines. The JP comment, observations, results and state each have
 * their own update, so one review step changes only its column.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DASolicitudReversa
    {
        /// <summary>
        /// Comentario_JP, Observaciones and Resultados can already be set at insert; null values
        /// are stored as database nulls.
        /// </summary>
        public static int Insert(BESolicitudReversa oBE) =>
            Entero("insert into SOLICITUD_REVERSA (Cod_Rdc, Motivo, Cod_Usu, Fec_Sol_Rev, Est_Sol_Rev, Comentario_JP, Observaciones, Resultados) values ($1, $2, $3, $4, $5, $6, $7, $8) returning Cod_Sol_Reversa",
                oBE.Cod_Rdc, oBE.Motivo, oBE.Cod_Usu, oBE.Fec_Sol_Rev, oBE.Est_Sol_Rev, oBE.Comentario_JP, oBE.Observaciones, oBE.Resultados);

        public static void Auditoria(int Cod_Sol_Reversa, int Usuario) => Auditar("SOLICITUD_REVERSA", "Cod_Sol_Reversa", Cod_Sol_Reversa, Usuario);

        /// <summary>
        /// Deletes the reversal with its detail lines.
        /// </summary>
        public static void Delete(BESolicitudReversa oBE) => Ejecutar("delete from SOLICITUD_REVERSA where Cod_Sol_Reversa = $1", oBE.Cod_Sol_Reversa);

        /// <summary>
        /// The new date comes before the old one, both in the parameters and in the column list, so
        /// callers must pass Fec_Nue third and Fec_Ant fourth.
        /// </summary>
        public static void Insert_DetalleSolicitudReversa(int Cod_Sol_Reversa, int Cod_Fue, DateTime Fec_Nue, DateTime Fec_Ant) =>
            Ejecutar("insert into DETALLE_SOLICITUD_REVERSA (Cod_Sol_Reversa, Cod_Fue, Fec_Nue, Fec_Ant) values ($1, $2, $3, $4)", Cod_Sol_Reversa, Cod_Fue, Fec_Nue, Fec_Ant);

        /// <summary>
        /// Changes only the state; comment, observations and results are left as stored.
        /// </summary>
        public static void Actualiza_Estado(int Cod_Sol_Reversa, int Est_Sol_Rev) =>
            Ejecutar("update SOLICITUD_REVERSA set Est_Sol_Rev = $2 where Cod_Sol_Reversa = $1", Cod_Sol_Reversa, Est_Sol_Rev);

        public static void Actualiza_ComentarioJP(int Cod_Sol_Reversa, string Comentario_JP) =>
            Ejecutar("update SOLICITUD_REVERSA set Comentario_JP = $2 where Cod_Sol_Reversa = $1", Cod_Sol_Reversa, Comentario_JP);

        public static void Actualiza_Observaciones(int Cod_Sol_Reversa, string Observaciones) =>
            Ejecutar("update SOLICITUD_REVERSA set Observaciones = $2 where Cod_Sol_Reversa = $1", Cod_Sol_Reversa, Observaciones);

        public static void Actualiza_Resultados(int Cod_Sol_Reversa, string Resultados) =>
            Ejecutar("update SOLICITUD_REVERSA set Resultados = $2 where Cod_Sol_Reversa = $1", Cod_Sol_Reversa, Resultados);

        /// <summary>
        /// Returns an empty table when no reversal has that key.
        /// </summary>
        public static DataTable ObtenerUno(int intCod_Sol_Reversa) => Tabla("select * from SOLICITUD_REVERSA where Cod_Sol_Reversa = $1", intCod_Sol_Reversa);

        /// <summary>
        /// Reversal intCod_Sol_Reversa in state intEst_Sol_Rev; 0 for either lists all.
        /// </summary>
        public static DataTable ObtenerXEstado(int intCod_Sol_Reversa, int intEst_Sol_Rev) =>
            Tabla("select * from SOLICITUD_REVERSA where ($1 = 0 or Cod_Sol_Reversa = $1) and ($2 = 0 or Est_Sol_Rev = $2) order by Cod_Sol_Reversa", intCod_Sol_Reversa, intEst_Sol_Rev);

        /// <summary>
        /// The detail lines, with source names, of reversal Cod_Sol_Reversa and of RDC Cod_RDC; 0 for either lists all.
        /// </summary>
        public static DataTable ObtenerDetalle(int Cod_Sol_Reversa, int Cod_RDC) =>
            Tabla("select d.*, f.Nom_Fue, s.Cod_Rdc from DETALLE_SOLICITUD_REVERSA d join SOLICITUD_REVERSA s on s.Cod_Sol_Reversa = d.Cod_Sol_Reversa join FUENTE f on f.Cod_Fue = d.Cod_Fue where ($1 = 0 or d.Cod_Sol_Reversa = $1) and ($2 = 0 or s.Cod_Rdc = $2) order by d.Cod_Sol_Reversa, f.Nom_Fue",
                Cod_Sol_Reversa, Cod_RDC);

        /// <summary>
        /// The reversals of the range with their state and requester's name.
        /// </summary>
        public static DataSet ReportePasesReversados(DateTime Fecha_ini, DateTime Fecha_fin) =>
            Conjunto(Tabla("select r.*, u.Nombres from SOLICITUD_REVERSA r left join USUARIO u on u.UsuarioId = r.Cod_Usu where r.Fec_Sol_Rev::date between $1::date and $2::date order by r.Fec_Sol_Rev",
                Fecha_ini, Fecha_fin));
    }
}
