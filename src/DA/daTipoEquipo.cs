using System.Data;
using static DA.DataAccessBase;

namespace DA
{
    public static class daTipoEquipo
    {
        /// <summary>
        /// Equipment type intIDTipoEquipo; 0 lists all.
        /// </summary>
        public static DataTable Obtener(int intIDTipoEquipo) => Tabla("select * from TIPO_EQUIPO where $1 = 0 or IDTipoEquipo = $1 order by Nombre", intIDTipoEquipo);
    }
}
