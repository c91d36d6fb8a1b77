/*
 * Reads, inserts and soft-deletes EQUIPO rows through the shared Tabla, Entero and Ejecutar
 * helpers, passing every value as a positional $n parameter.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class daEquipo
    {
        /// <summary>
        /// The active equipment matching each non-zero or non-empty field, with its model's and type's names.
        /// </summary>
        public static DataTable Obtener(beEquipo oBE) =>
            Tabla("select e.*, m.Nombre Modelo, t.Nombre TipoEquipo from EQUIPO e join MODELO m on m.IDModelo = e.IDModelo join TIPO_EQUIPO t on t.IDTipoEquipo = m.IDTipoEquipo where e.Estado and ($1 = 0 or e.IDEquipo = $1) and ($2 = 0 or e.IDModelo = $2) and coalesce(e.Serie, '') ilike '%' || $3 || '%' and coalesce(e.Descripcion, '') ilike '%' || $4 || '%' order by e.IDEquipo",
                oBE.IDEquipo, oBE.IDModelo, oBE.Serie ?? "", oBE.Descripcion ?? "");

        /// <summary>
        /// Copies the key from the insert's returning clause back into oBE.IDEquipo, so the same
        /// object can then be used to look up or delete the new row.
        /// </summary>
        public static void Registrar(beEquipo oBE) =>
            oBE.IDEquipo = Entero("insert into EQUIPO (IDModelo, Serie, Descripcion, Estado) values ($1, $2, $3, $4) returning IDEquipo", oBE.IDModelo, oBE.Serie, oBE.Descripcion, oBE.Estado);

        /// <summary>
        /// Only sets Estado to false; Obtener keeps rows whose Estado is true, so the equipment
        /// drops out of its results.
        /// </summary>
        public static void Eliminar(beEquipo oBE) => Ejecutar("update EQUIPO set Estado = false where IDEquipo = $1", oBE.IDEquipo);
    }
}
