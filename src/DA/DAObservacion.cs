/*
 * Observation reports on an RDC: insert returning the new Cod_InfObs, audit, list per RDC and
 * fetch by key. Further members fetch an RDC's latest report and count reports per Motivo over a
 * date range, for one module or, with 0, for all.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    /// <summary>
    /// The latest report is chosen by Fec_InfObs, and ties go to the higher key. The reason
    /// report's date bounds are inclusive because both sides are cast to date.
    /// </summary>
    public static class DAObservacion
    {
        /// <summary>
        /// Does not set the entity's Cod_InfObs; DADetalleObservacion lines must be given the
        /// returned value.
        /// </summary>
        public static int Insert(BEObservacion oBE) =>
            Entero("insert into INFORME_OBSERVACION (Cod_Rdc, Modulo, Motivo, Des_InfObs, Fec_InfObs) values ($1, $2, $3, $4, $5) returning Cod_InfObs",
                oBE.Cod_Rdc, oBE.Modulo, oBE.Motivo, oBE.Des_InfObs, oBE.Fec_InfObs);

        public static void Auditoria(int Cod_InfObs, int Usuario) => Auditar("INFORME_OBSERVACION", "Cod_InfObs", Cod_InfObs, Usuario);

        public static DataTable ObtenerTodos(int intCodRDC) => Tabla("select * from INFORME_OBSERVACION where Cod_Rdc = $1 order by Cod_InfObs", intCodRDC);

        public static DataTable ObtenerUnoObservacion(int intCodObs) => Tabla("select * from INFORME_OBSERVACION where Cod_InfObs = $1", intCodObs);

        /// <summary>
        /// The RDC's latest report.
        /// </summary>
        public static DataTable ObtenerUnoObservacionXCodRDC(int intCodRDC) =>
            Tabla("select * from INFORME_OBSERVACION where Cod_Rdc = $1 order by Fec_InfObs desc, Cod_InfObs desc limit 1", intCodRDC);

        /// <summary>
        /// How many reports of the module each reason had in the range, most first.
        /// </summary>
        public static DataSet ReporteMotivoDevoluciones(DateTime Fecha_ini, DateTime Fecha_fin, int Modulo) =>
            Conjunto(Tabla("select Motivo, count(*)::int Cantidad from INFORME_OBSERVACION where ($3 = 0 or Modulo = $3) and Fec_InfObs::date between $1::date and $2::date group by Motivo order by Cantidad desc, Motivo",
                Fecha_ini, Fecha_fin, Modulo));
    }
}
