using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class daModelo
    {
        /// <summary>
        /// The models matching each non-zero or non-empty field, with their type's name.
        /// </summary>
        public static DataTable Obtener(beModelo oBE) =>
            Tabla("select m.*, t.Nombre TipoEquipo from MODELO m join TIPO_EQUIPO t on t.IDTipoEquipo = m.IDTipoEquipo where ($1 = 0 or m.IDModelo = $1) and ($2 = 0 or m.IDTipoEquipo = $2) and m.Nombre ilike '%' || $3 || '%' order by m.Nombre",
                oBE.IDModelo, oBE.IDTipoEquipo, oBE.Nombre ?? "");
    }
}
