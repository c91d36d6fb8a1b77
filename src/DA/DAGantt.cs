/*
 * GANTT activities of a request: Insert writes the returned Cod_Gant into the entity, where it is
 * available for Auditoria. Other members list a request's activities by Fec_Ini and fetch one by
 * key.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAGantt
    {
        /// <summary>
        /// Overwrites the entity's Cod_Gant, so any value set there before the call is ignored.
        /// </summary>
        public static void Insert(BEGantt oBE) =>
            oBE.Cod_Gant = Entero("insert into GANTT (Cod_Sol, Actividad, Fec_Ini, Fec_Fin, Cod_Usu) values ($1, $2, $3, $4, $5) returning Cod_Gant",
                oBE.Cod_Sol, oBE.Actividad, oBE.Fec_Ini, oBE.Fec_Fin, oBE.Cod_Usu);

        public static void Auditoria(int Cod_Gant, int Usuario) => Auditar("GANTT", "Cod_Gant", Cod_Gant, Usuario);

        /// <summary>
        /// The plan of request Cod_Sol, in date order.
        /// </summary>
        public static DataTable ObtenerTodos(int intCodSol) => Tabla("select * from GANTT where Cod_Sol = $1 order by Fec_Ini", intCodSol);

        public static DataTable ObtenerUno(int intCodGantt) => Tabla("select * from GANTT where Cod_Gant = $1", intCodGantt);
    }
}
