/*
 * Writes and reads requests (SOLICITUD rows), one statement per call through DataAccessBase. The
 * three list queries share Filtro's conditions and ordering. They differ only in the extra columns
 * they add: none, summed capacity hours, or the Gantt date span. Insert writes the generated
 * Cod_Sol back onto the entity, and Auditoria and the update methods then take that as their key.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DASolicitud
    {
        /// <summary>
        /// The requests of a requester (Cod_Usu) in a state; 0 for either lists all.
        /// </summary>
        const string Filtro = " from SOLICITUD s where ($1 = 0 or s.Cod_Usu = $1) and ($2 = 0 or s.Est_Sol = $2) order by s.Cod_Sol";

        /// <summary>
        /// The generated key comes back through the returning clause and is written onto the
        /// entity.
        /// </summary>
        public static void Insert(BESolicitud oBE) =>
            oBE.Cod_Sol = Entero("insert into SOLICITUD (Nom_Sol, Des_Sol, Fec_Sol, Cod_Usu, Cod_JP, Cod_JQA, Cod_Desa, Est_Sol, Motivo, Espec_Tecnicas, Tie_Desa) values ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) returning Cod_Sol",
                oBE.Nom_Sol, oBE.Des_Sol, oBE.Fec_Sol, oBE.Cod_Usu, oBE.Cod_JP, oBE.Cod_JQA, oBE.Cod_Desa, oBE.Est_Sol, oBE.Motivo, oBE.Espec_Tecnicas, oBE.Tie_Desa);

        public static void Auditoria(int Cod_Sol, int Usuario) => Auditar("SOLICITUD", "Cod_Sol", Cod_Sol, Usuario);

        public static void ActualizarTiempoDesarrollo(BESolicitud oBE) => Ejecutar("update SOLICITUD set Tie_Desa = $2 where Cod_Sol = $1", oBE.Cod_Sol, oBE.Tie_Desa);

        /// <summary>
        /// This overload shares a name with the one above, but it leaves Tie_Desa untouched and
        /// sets the state, technical specs and developer in one statement.
        /// </summary>
        public static void ActualizarTiempoDesarrollo(int Cod_Sol, int Est_Sol, string strEspecTecnicas, int intCodDesa) =>
            Ejecutar("update SOLICITUD set Est_Sol = $2, Espec_Tecnicas = $3, Cod_Desa = $4 where Cod_Sol = $1", Cod_Sol, Est_Sol, strEspecTecnicas, intCodDesa);

        /// <summary>
        /// Assigns the QA lead and sets the state together, so both change in the same update.
        /// </summary>
        public static void ActualizarTiempoQA(int Cod_Sol, int intJefeQA, int intEstado) =>
            Ejecutar("update SOLICITUD set Cod_JQA = $2, Est_Sol = $3 where Cod_Sol = $1", Cod_Sol, intJefeQA, intEstado);

        /// <summary>
        /// The two arguments fill Filtro's $1 and $2, and 0 drops that condition; for example (0,
        /// 3) lists every requester's requests in state 3, ordered by Cod_Sol.
        /// </summary>
        public static DataTable ObtenerTodos(int intCriterio, int Est_Sol) => Tabla("select s.*" + Filtro, intCriterio, Est_Sol);

        /// <summary>
        /// Horas is the sum of the request's CAPACITY rows. coalesce turns a request with no such
        /// rows into 0 instead of null.
        /// </summary>
        public static DataTable ObtenerTodosConCapacity(int intCriterio, int Est_Sol) =>
            Tabla("select s.*, coalesce((select sum(c.Horas) from CAPACITY c where c.Cod_Sol = s.Cod_Sol), 0) Horas" + Filtro, intCriterio, Est_Sol);

        /// <summary>
        /// Fec_Ini and Fec_Fin are the earliest start and latest end across the request's GANTT
        /// rows. Both are null for a request with no GANTT rows.
        /// </summary>
        public static DataTable ObtenerTodosConGantt(int intCriterio, int Est_Sol) =>
            Tabla("select s.*, (select min(g.Fec_Ini) from GANTT g where g.Cod_Sol = s.Cod_Sol) Fec_Ini, (select max(g.Fec_Fin) from GANTT g where g.Cod_Sol = s.Cod_Sol) Fec_Fin" + Filtro, intCriterio, Est_Sol);

        public static DataTable ObtenerUno(int Cod_Sol) => Tabla("select * from SOLICITUD where Cod_Sol = $1", Cod_Sol);

        public static void ActualizarEstadoSolicitud(int Cod_Sol, int Est_Sol) => Ejecutar("update SOLICITUD set Est_Sol = $2 where Cod_Sol = $1", Cod_Sol, Est_Sol);

        public static void ActualizarJPSolicitud(int Cod_Sol, int Cod_JP) => Ejecutar("update SOLICITUD set Cod_JP = $2 where Cod_Sol = $1", Cod_Sol, Cod_JP);

        /// <summary>
        /// Writes the state and the reason in one statement, so both change together.
        /// </summary>
        public static void ActualizarMotivoSolicitud(int Cod_Sol, int Est_Sol, string strMotivo) =>
            Ejecutar("update SOLICITUD set Est_Sol = $2, Motivo = $3 where Cod_Sol = $1", Cod_Sol, Est_Sol, strMotivo);

        /// <summary>
        /// The request with the names of its requester, project lead, QA lead and developer.
        /// </summary>
        public static DataTable ObtenerPresentarSolicitud(int intCriterio) =>
            Tabla("select s.*, u.Nombres Nom_Usu, jp.Nombres Nom_JP, jqa.Nombres Nom_JQA, d.Nombres Nom_Desa from SOLICITUD s left join USUARIO u on u.UsuarioId = s.Cod_Usu left join USUARIO jp on jp.UsuarioId = s.Cod_JP left join USUARIO jqa on jqa.UsuarioId = s.Cod_JQA left join USUARIO d on d.UsuarioId = s.Cod_Desa where s.Cod_Sol = $1", intCriterio);
    }
}
