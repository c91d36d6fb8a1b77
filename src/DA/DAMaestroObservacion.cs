/*
 * Observations of an RDC go through here. Insert returns the new Nro_Obs without storing it in the
 * entity; that value is what Auditoria and the test cases tied by Nro_Obs need. ObtenerTodos with
 * 0 lists every observation.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAMaestroObservacion
    {
        public static int Insert(BEMaestroObservacion oBE) =>
            Entero("insert into MAESTRO_OBSERVACION (Cod_Rdc, Des_Obs, Fec_Obs) values ($1, $2, $3) returning Nro_Obs", oBE.Cod_Rdc, oBE.Des_Obs, oBE.Fec_Obs);

        public static void Auditoria(int Nro_Obs, int Usuario) => Auditar("MAESTRO_OBSERVACION", "Nro_Obs", Nro_Obs, Usuario);

        /// <summary>
        /// Observation intNro_Obs; 0 lists all.
        /// </summary>
        public static DataTable ObtenerTodos(int intNro_Obs) => Tabla("select * from MAESTRO_OBSERVACION where $1 = 0 or Nro_Obs = $1 order by Nro_Obs", intNro_Obs);
    }
}
