/*
 * FUENTE rows: insert with the returned Cod_Fue written into the entity, full update, state-only
 * update, delete, name searches and a usage report. Name searches use ilike with the criterion
 * wrapped in %, so they are case-insensitive substring matches. A null criterion becomes an empty
 * one, which matches every name.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    /// <summary>
    /// ObtenerTodosxRDC uses distinct because one source can appear on several lines or source
    /// requests of the same Cod_Sol. The usage report counts lines, not requests, and its range
    /// bounds are inclusive whole days.
    /// </summary>
    public static class DAFuente
    {
        public static void Insert(BEFuente oBE) =>
            oBE.Cod_Fue = Entero("insert into FUENTE (Nom_Fue, Rut_Fue, Des_Fue, Est_Fue) values ($1, $2, $3, $4) returning Cod_Fue", oBE.Nom_Fue, oBE.Rut_Fue, oBE.Des_Fue, oBE.Est_Fue);

        /// <summary>
        /// Rewrites every column except the key, so fields left unset in oBE overwrite the stored
        /// values.
        /// </summary>
        public static void Update(BEFuente oBE) =>
            Ejecutar("update FUENTE set Nom_Fue = $2, Rut_Fue = $3, Des_Fue = $4, Est_Fue = $5 where Cod_Fue = $1", oBE.Cod_Fue, oBE.Nom_Fue, oBE.Rut_Fue, oBE.Des_Fue, oBE.Est_Fue);

        /// <summary>
        /// Changes Est_Fue alone and leaves the rest of the row as it was.
        /// </summary>
        public static void ActualizarEstadoFuente(int Cod_Fue, int Est_Fue) => Ejecutar("update FUENTE set Est_Fue = $2 where Cod_Fue = $1", Cod_Fue, Est_Fue);

        public static void Delete(BEFuente oBE) => Ejecutar("delete from FUENTE where Cod_Fue = $1", oBE.Cod_Fue);

        /// <summary>
        /// For example, the criterion "red" finds both "Red Norte" and "Ferred".
        /// </summary>
        public static DataTable ObtenerTodos(string strCriterio) => Tabla("select * from FUENTE where Nom_Fue ilike '%' || $1 || '%' order by Nom_Fue", strCriterio ?? "");

        /// <summary>
        /// The sources matching the criterion in the detail lines of the source requests of RDC Cod_Sol.
        /// </summary>
        public static DataTable ObtenerTodosxRDC(string strCriterio, int Cod_Sol) =>
            Tabla("select distinct f.* from FUENTE f join DETALLE_SOLICITUD_FUENTE d on d.Cod_Fue = f.Cod_Fue join SOLICITUD_FUENTE s on s.Cod_SolFue = d.Cod_SolFue where s.Cod_Sol = $2 and f.Nom_Fue ilike '%' || $1 || '%' order by f.Nom_Fue",
                strCriterio ?? "", Cod_Sol);

        public static DataTable ObtenerUno(int Cod_Fue) => Tabla("select * from FUENTE where Cod_Fue = $1", Cod_Fue);

        /// <summary>
        /// How many request lines each source had among the source requests of the range, most first.
        /// </summary>
        public static DataSet ReporteFuentesMasUtilizados(DateTime Fecha_ini, DateTime Fecha_fin) =>
            Conjunto(Tabla("select f.Cod_Fue, f.Nom_Fue, count(*)::int Cantidad from DETALLE_SOLICITUD_FUENTE d join FUENTE f on f.Cod_Fue = d.Cod_Fue join SOLICITUD_FUENTE s on s.Cod_SolFue = d.Cod_SolFue where s.Fec_SolFue::date between $1::date and $2::date group by f.Cod_Fue, f.Nom_Fue order by Cantidad desc, f.Nom_Fue",
                Fecha_ini, Fecha_fin));
    }
}
