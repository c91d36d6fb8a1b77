using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DARDC
    {
        const string Roles = "(Cod_AQA, Cod_CCNN, Cod_JP, Cod_JQA, Cod_Usu, Cod_Desa)";

        /// <summary>
        /// Inserts the RDC and its detail lines (Des_Det, Fec_Ini, Fec_Fin), numbered 1..n, in one transaction; the new key is left on the entity.
        /// </summary>
        public static void IngresoRDC(BERDC oBE, DataTable dt) => EnTransaccion(sentencia =>
        {
            oBE.Cod_Rdc = Convert.ToInt32(sentencia("insert into RDC (Cod_Sol, Tit_Rdc, Des_Rdc, Fec_Rdc, Est_Rdc, Cod_AQA, Cod_CCNN, Cod_JP, Cod_JQA, Cod_Usu, Cod_Desa, Fec_Ini, Fec_Fin) values ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) returning Cod_Rdc",
                oBE.Cod_Sol, oBE.Tit_Rdc, oBE.Des_Rdc, oBE.Fec_Rdc, oBE.Est_Rdc, oBE.Cod_AQA, oBE.Cod_CCNN, oBE.Cod_JP, oBE.Cod_JQA, oBE.Cod_Usu, oBE.Cod_Desa, oBE.Fec_Ini, oBE.Fec_Fin));
            int intNro_Det = 0;
            foreach (DataRow dr in dt.Rows)
                sentencia("insert into DETALLE_RDC (Cod_Rdc, Nro_Det, Des_Det, Fec_Ini, Fec_Fin) values ($1, $2, $3, $4, $5)", oBE.Cod_Rdc, ++intNro_Det, dr["Des_Det"], dr["Fec_Ini"], dr["Fec_Fin"]);
        });

        public static void Auditoria(int Cod_Rdc, int Usuario) => Auditar("RDC", "Cod_Rdc", Cod_Rdc, Usuario);

        /// <summary>
        /// The RDCs where the user holds any role; a non-zero Cod_Rdc keeps that one only.
        /// </summary>
        public static DataTable ObtenerTodosLogueados(int Cod_Usu, int Cod_Rdc) => ObtenerRDCPorEstado(Cod_Usu, Cod_Rdc, 0);

        public static DataTable ObtenerRDCPorEstado(int Cod_Usu, int Cod_Rdc, int intEstado) =>
            Tabla("select * from RDC where $1 in " + Roles + " and ($2 = 0 or Cod_Rdc = $2) and ($3 = 0 or Est_Rdc = $3) order by Cod_Rdc", Cod_Usu, Cod_Rdc, intEstado);

        public static DataTable ObtenerTodosRDCTentativas(int Cod_Rdc) => Tabla("select * from RDC where Est_Rdc = 1 and ($1 = 0 or Cod_Rdc = $1) order by Cod_Rdc", Cod_Rdc);

        public static DataTable ObtenerDetalleRDC(int Cod_Rdc) => Tabla("select * from DETALLE_RDC where Cod_Rdc = $1 order by Nro_Det", Cod_Rdc);

        public static DataTable RDCMails(int Cod_Rdc) => Tabla("select distinct Email from (" + UsuarioDA.RolesRDC + ") r order by Email", Cod_Rdc);

        public static DataSet ReporteHistorialRDCxAnalistaQA(DateTime Fecha_ini, DateTime Fecha_fin, int Cod_AQA) =>
            Conjunto(Tabla("select * from RDC where Cod_AQA = $3 and Fec_EnvioQA::date between $1::date and $2::date order by Fec_EnvioQA", Fecha_ini, Fecha_fin, Cod_AQA));

        /// <summary>
        /// Three tables: the RDC with its role holders' names, its detail lines and its content.
        /// </summary>
        public static DataSet RDCReporte(int Cod_Rdc) => Conjunto(
            Tabla("select r.*, aqa.Nombres Nom_AQA, ccnn.Nombres Nom_CCNN, jp.Nombres Nom_JP, jqa.Nombres Nom_JQA, usu.Nombres Nom_Usu, desa.Nombres Nom_Desa from RDC r left join USUARIO aqa on aqa.UsuarioId = r.Cod_AQA left join USUARIO ccnn on ccnn.UsuarioId = r.Cod_CCNN left join USUARIO jp on jp.UsuarioId = r.Cod_JP left join USUARIO jqa on jqa.UsuarioId = r.Cod_JQA left join USUARIO usu on usu.UsuarioId = r.Cod_Usu left join USUARIO desa on desa.UsuarioId = r.Cod_Desa where r.Cod_Rdc = $1", Cod_Rdc),
            ObtenerDetalleRDC(Cod_Rdc), ObtenerContenidoRDCPorCodRDC(Cod_Rdc));

        public static DataTable ObtenerUno(int Cod_Rdc) => Tabla("select * from RDC where Cod_Rdc = $1", Cod_Rdc);

        public static void ActualizarEstadoRDC(int Cod_Rdc, int Est_Rdc) => Ejecutar("update RDC set Est_Rdc = $2 where Cod_Rdc = $1", Cod_Rdc, Est_Rdc);

        public static void ActualizarMotivoRDC(int Cod_Rdc, int Est_Rdc, string strMotivo) =>
            Ejecutar("update RDC set Est_Rdc = $2, Motivo = $3 where Cod_Rdc = $1", Cod_Rdc, Est_Rdc, strMotivo);

        public static DataTable ObtenerContenidoRDCPorCodRDC(int Cod_Rdc) => DAContenidoRDC.ObtenerContenidoRDCPorCodRDC(Cod_Rdc);

        /// <summary>
        /// The RDCs of request intCriterio (Cod_Sol); 0 for either lists all.
        /// </summary>
        public static DataTable ObtenerTodosRDC(int intCriterio, int Cod_Rdc) =>
            Tabla("select * from RDC where ($1 = 0 or Cod_Sol = $1) and ($2 = 0 or Cod_Rdc = $2) order by Cod_Rdc", intCriterio, Cod_Rdc);

        /// <summary>
        /// The actions recorded on the RDC by the user's profile.
        /// </summary>
        public static DataTable ObtenerAccionesRDCPorPerfil(int intUsuarioId, int Cod_Rdc) =>
            Tabla("select a.* from ACCION_RDC a join USUARIO u on u.PerfilId = a.PerfilId where u.UsuarioId = $1 and a.Cod_Rdc = $2", intUsuarioId, Cod_Rdc);

        /// <summary>
        /// Type 1 is the technical evaluation, 2 the functional one.
        /// </summary>
        public static void ActualizarEvaluacionRDC(int intTipoEvaluacion, int Cod_Rdc, string strEvaluacion) =>
            Ejecutar("update RDC set " + (intTipoEvaluacion == 1 ? "Eva_Tecnica" : "Eva_Funcional") + " = $2 where Cod_Rdc = $1", Cod_Rdc, strEvaluacion);

        /// <summary>
        /// The RDCs sent to QA (Fec_EnvioQA set) whose QA lead is intCriterio.
        /// </summary>
        public static DataTable ObtenerTodosRDCQA(int intCriterio) =>
            Tabla("select * from RDC where Fec_EnvioQA is not null and ($1 = 0 or Cod_JQA = $1) order by Fec_EnvioQA", intCriterio);

        /// <summary>
        /// The RDCs in QA testing (state 4) of analyst intCriterio.
        /// </summary>
        public static DataTable ObtenerTodosPruebaQA(int intCriterio) => Tabla("select * from RDC where Est_Rdc = 4 and ($1 = 0 or Cod_AQA = $1) order by Cod_Rdc", intCriterio);

        public static DataTable ObtenerTodosContenidoRDCQA(int intCriterio) =>
            Tabla("select c.* from CONTENIDO_RDC c join RDC r on r.Cod_Rdc = c.Cod_Rdc where r.Est_Rdc = 4 and ($1 = 0 or r.Cod_AQA = $1) order by c.Cod_Rdc, c.Cod_Cont", intCriterio);

        /// <summary>
        /// The RDCs in user testing (state 5) of user intCriterio.
        /// </summary>
        public static DataTable ObtenerTodosPruebaUsuario(int intCriterio) => Tabla("select * from RDC where Est_Rdc = 5 and ($1 = 0 or Cod_Usu = $1) order by Cod_Rdc", intCriterio);

        public static void ActualizarDatosRDC(int intCodRDC, int intCodAQA, int intCodCCNN, int intCodJP, int intCodJQA, int intCodUsu, int intCodDesa) =>
            Ejecutar("update RDC set Cod_AQA = $2, Cod_CCNN = $3, Cod_JP = $4, Cod_JQA = $5, Cod_Usu = $6, Cod_Desa = $7 where Cod_Rdc = $1",
                intCodRDC, intCodAQA, intCodCCNN, intCodJP, intCodJQA, intCodUsu, intCodDesa);

        public static void ActualizarPaseProduccion(int intCodRDC, int intEstado, DateTime dtFechaPaseProduccion, string strConsiderar) =>
            Ejecutar("update RDC set Est_Rdc = $2, Fec_PaseProduccion = $3, Considerar = $4 where Cod_Rdc = $1", intCodRDC, intEstado, dtFechaPaseProduccion, strConsiderar);

        /// <summary>
        /// Type 1 writes the QA pass notes, 2 the production ones.
        /// </summary>
        public static void ActualizarPaseRDC(int intCodRDC, int intTipo, string strCambios, string strResultados)
        {
            string strPase = intTipo == 1 ? "QA" : "Prod";
            Ejecutar("update RDC set Cambios_" + strPase + " = $2, Resultados_" + strPase + " = $3 where Cod_Rdc = $1", intCodRDC, strCambios, strResultados);
        }

        /// <summary>
        /// Writes the row of the user's profile for the RDC, inserting or updating it.
        /// </summary>
        public static void ActualizarAccionesRDCPorPerfil(int intUsuarioId, int intCodRDC, string strCambios, string strResultados, int intEstResultados, string strRuta_Observaciones) =>
            Ejecutar("insert into ACCION_RDC (Cod_Rdc, PerfilId, Cambios, Resultados, Est_Resultados, Ruta_Observaciones) select $2, PerfilId, $3, $4, $5, $6 from USUARIO where UsuarioId = $1 on conflict (Cod_Rdc, PerfilId) do update set Cambios = excluded.Cambios, Resultados = excluded.Resultados, Est_Resultados = excluded.Est_Resultados, Ruta_Observaciones = excluded.Ruta_Observaciones",
                intUsuarioId, intCodRDC, strCambios, strResultados, intEstResultados, strRuta_Observaciones);

        /// <summary>
        /// How many of the RDC's actions are not conforming (Est_Resultados other than 1).
        /// </summary>
        public static int ValidarAccionesRDC(int intCod_RDC) => Entero("select count(*) from ACCION_RDC where Cod_Rdc = $1 and Est_Resultados is distinct from 1", intCod_RDC);

        /// <summary>
        /// How many other RDCs of the same developer, not cancelled, overlap the dates; none for an RDC with no developer.
        /// </summary>
        public static int ValidarRangosFechas(int intCod_RDC, DateTime dtFec_Ini, DateTime dtFec_Fin) =>
            Entero("select count(*) from RDC o join RDC r on r.Cod_Rdc = $1 where o.Cod_Rdc <> $1 and r.Cod_Desa <> 0 and o.Cod_Desa = r.Cod_Desa and o.Est_Rdc <> 7 and o.Fec_Ini <= $3 and o.Fec_Fin >= $2",
                intCod_RDC, dtFec_Ini, dtFec_Fin);

        public static void ActualizarAccionTomarRDC(int Cod_Rdc, string strAccionTomar) => Ejecutar("update RDC set Accion_Tomar = $2 where Cod_Rdc = $1", Cod_Rdc, strAccionTomar);

        public static void ActualizarFechaEnvioQA(int Cod_Rdc) => Ejecutar("update RDC set Fec_EnvioQA = now() where Cod_Rdc = $1", Cod_Rdc);
    }
}
