/*
 * DETALLE_RDC lines are keyed by Cod_Rdc plus Nro_Det and support insert, update, delete and
 * reads. The caller chooses Nro_Det, since Insert returns no key.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DADetalleRdc
    {
        public static void Insert(BEDetalleRdc oBE) =>
            Ejecutar("insert into DETALLE_RDC (Cod_Rdc, Nro_Det, Des_Det, Fec_Ini, Fec_Fin) values ($1, $2, $3, $4, $5)", oBE.Cod_Rdc, oBE.Nro_Det, oBE.Des_Det, oBE.Fec_Ini, oBE.Fec_Fin);

        /// <summary>
        /// Cod_Rdc and Nro_Det only locate the row, so changing them in oBE targets a different
        /// line rather than renaming this one.
        /// </summary>
        public static void Update(BEDetalleRdc oBE) =>
            Ejecutar("update DETALLE_RDC set Des_Det = $3, Fec_Ini = $4, Fec_Fin = $5 where Cod_Rdc = $1 and Nro_Det = $2", oBE.Cod_Rdc, oBE.Nro_Det, oBE.Des_Det, oBE.Fec_Ini, oBE.Fec_Fin);

        public static void Delete(BEDetalleRdc oBE) => Ejecutar("delete from DETALLE_RDC where Cod_Rdc = $1 and Nro_Det = $2", oBE.Cod_Rdc, oBE.Nro_Det);

        public static DataTable ObtenerTodos() => Tabla("select * from DETALLE_RDC order by Cod_Rdc, Nro_Det");

        public static DataTable ObtenerUno(BEDetalleRdc oBE) => Tabla("select * from DETALLE_RDC where Cod_Rdc = $1 and Nro_Det = $2", oBE.Cod_Rdc, oBE.Nro_Det);
    }
}
