/*
 * Records emergency passes against an RDC in SOLICITUD_EMERGENCIA and updates their state and
 * results, one statement per call through DataAccessBase. Unlike the request and rescheduling
 * inserts, Insert returns the new Cod_Sol_Emergencia instead of setting it on the entity. The
 * caller must keep that key for Auditoria and the later updates.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DASolicitudEmergencia
    {
        /// <summary>
        /// A null field is sent as a database null, because Comando maps null parameters to DBNull.
        /// </summary>
        public static int Insert(BESolicitudEmergencia oBE) =>
            Entero("insert into SOLICITUD_EMERGENCIA (Cod_Rdc, Des_Sol_Eme, Cod_Usu, Fec_Sol_Eme, Est_Sol_Eme, Resultados) values ($1, $2, $3, $4, $5, $6) returning Cod_Sol_Emergencia",
                oBE.Cod_Rdc, oBE.Des_Sol_Eme, oBE.Cod_Usu, oBE.Fec_Sol_Eme, oBE.Est_Sol_Eme, oBE.Resultados);

        public static void Auditoria(int Cod_Sol_Emergencia, int Usuario) => Auditar("SOLICITUD_EMERGENCIA", "Cod_Sol_Emergencia", Cod_Sol_Emergencia, Usuario);

        /// <summary>
        /// Deletes the emergency pass with its detail lines.
        /// </summary>
        public static void Delete(BESolicitudEmergencia oBE) => Ejecutar("delete from SOLICITUD_EMERGENCIA where Cod_Sol_Emergencia = $1", oBE.Cod_Sol_Emergencia);

        /// <summary>
        /// State and results have separate updates, each on its own connection, so changing one
        /// leaves the other as it was.
        /// </summary>
        public static void Actualiza_Estado(int Cod_Sol_Emergencia, int Est_Sol_Eme) =>
            Ejecutar("update SOLICITUD_EMERGENCIA set Est_Sol_Eme = $2 where Cod_Sol_Emergencia = $1", Cod_Sol_Emergencia, Est_Sol_Eme);

        public static void Actualiza_Resultados(int Cod_Sol_Emergencia, string Resultados) =>
            Ejecutar("update SOLICITUD_EMERGENCIA set Resultados = $2 where Cod_Sol_Emergencia = $1", Cod_Sol_Emergencia, Resultados);

        /// <summary>
        /// Both arguments are filters where 0 means any; for example (0, 2) returns every pass in
        /// state 2, ordered by key.
        /// </summary>
        public static DataTable ObtenerTodos(int intCod_Sol_Emergencia, int intEstado) =>
            Tabla("select * from SOLICITUD_EMERGENCIA where ($1 = 0 or Cod_Sol_Emergencia = $1) and ($2 = 0 or Est_Sol_Eme = $2) order by Cod_Sol_Emergencia", intCod_Sol_Emergencia, intEstado);

        /// <summary>
        /// The emergency passes of the range with their state and requester's name.
        /// </summary>
        public static DataSet ReportePasesEmergencia(DateTime Fecha_ini, DateTime Fecha_fin) =>
            Conjunto(Tabla("select e.*, u.Nombres from SOLICITUD_EMERGENCIA e left join USUARIO u on u.UsuarioId = e.Cod_Usu where e.Fec_Sol_Eme::date between $1::date and $2::date order by e.Fec_Sol_Eme",
                Fecha_ini, Fecha_fin));
    }
}
