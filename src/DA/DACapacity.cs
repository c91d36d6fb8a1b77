/*
 * CAPACITY rows are written and read here with PostgreSQL-style SQL. Insert puts the key from the
 * insert's returning clause back into the entity. Reads filter by resource, by key or by request,
 * ordered by Fec_Ini.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DACapacity
    {
        /// <summary>
        /// A caller that needs the new Cod_Capacity, for example for Auditoria, reads it from oBE
        /// after this call.
        /// </summary>
        public static void Insert(BECapacity oBE) =>
            oBE.Cod_Capacity = Entero("insert into CAPACITY (Cod_Sol, Cod_Usu, Horas, Fec_Ini, Fec_Fin) values ($1, $2, $3, $4, $5) returning Cod_Capacity",
                oBE.Cod_Sol, oBE.Cod_Usu, oBE.Horas, oBE.Fec_Ini, oBE.Fec_Fin);

        public static void Auditoria(int Cod_Capacity, int Usuario) => Auditar("CAPACITY", "Cod_Capacity", Cod_Capacity, Usuario);

        /// <summary>
        /// The capacity rows of a resource (Cod_Usu); 0 lists all.
        /// </summary>
        public static DataTable ObtenerTodos(int intCriterio) => Tabla("select * from CAPACITY where $1 = 0 or Cod_Usu = $1 order by Fec_Ini", intCriterio);

        public static DataTable ObtenerUno(int intCodCapacity) => Tabla("select * from CAPACITY where Cod_Capacity = $1", intCodCapacity);

        public static DataTable ObtenerCapacityXSolicitudID(int intCodSol) => Tabla("select * from CAPACITY where Cod_Sol = $1 order by Fec_Ini", intCodSol);
    }
}
