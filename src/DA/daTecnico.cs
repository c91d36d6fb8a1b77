/*
 * Lists, inserts and soft-deletes technicians with parameterized SQL run through the
 * DataAccessBase helpers.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class daTecnico
    {
        /// <summary>
        /// The active technicians matching each non-zero or non-empty field.
        /// </summary>
        public static DataTable Obtener(beTecnico oBE) =>
            Tabla("select * from TECNICO where Estado and ($1 = 0 or IDTecnico = $1) and coalesce(Nombres, '') ilike '%' || $2 || '%' and coalesce(Telefono, '') ilike '%' || $3 || '%' order by Nombres",
                oBE.IDTecnico, oBE.Nombres ?? "", oBE.Telefono ?? "");

        /// <summary>
        /// The generated IDTecnico is written back onto oBE from the returning clause.
        /// </summary>
        public static void Registrar(beTecnico oBE) =>
            oBE.IDTecnico = Entero("insert into TECNICO (Nombres, Telefono, Estado) values ($1, $2, $3) returning IDTecnico", oBE.Nombres, oBE.Telefono, oBE.Estado);

        /// <summary>
        /// Clears Estado instead of deleting; Obtener filters on Estado, so the technician vanishes
        /// from later searches.
        /// </summary>
        public static void Eliminar(beTecnico oBE) => Ejecutar("update TECNICO set Estado = false where IDTecnico = $1", oBE.IDTecnico);
    }
}
