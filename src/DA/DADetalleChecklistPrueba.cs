/*
 * Item lines of a checklist: Insert writes the caller-given Nro_Check and Item and returns no key.
 * The read lists one checklist's items ordered by Item.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DADetalleChecklistPrueba
    {
        public static void Insert(BEDetalleChecklistPrueba oBE) =>
            Ejecutar("insert into DETALLE_CHECKLIST_PRUEBA (Nro_Check, Item, Descripcion, Cumple) values ($1, $2, $3, $4)", oBE.Nro_Check, oBE.Item, oBE.Descripcion, oBE.Cumple);

        public static DataTable ObtenerDetalleChecklistPrueba(int intCheckId) => Tabla("select * from DETALLE_CHECKLIST_PRUEBA where Nro_Check = $1 order by Item", intCheckId);
    }
}
