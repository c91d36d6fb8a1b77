/*
 * Test cases under an observation go through here. Insert returns the new Nro_Caso without setting
 * it on the entity, so a caller needing it for Auditoria must keep the return value. The list
 * takes an Nro_Obs, where 0 lists all.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAMaestroCasoPrueba
    {
        public static int Insert(BEMaestroCasoPrueba oBE) =>
            Entero("insert into MAESTRO_CASO_PRUEBA (Nro_Obs, Des_Caso, Resultado_Esperado) values ($1, $2, $3) returning Nro_Caso", oBE.Nro_Obs, oBE.Des_Caso, oBE.Resultado_Esperado);

        public static void Auditoria(int Nro_Caso, int Usuario) => Auditar("MAESTRO_CASO_PRUEBA", "Nro_Caso", Nro_Caso, Usuario);

        /// <summary>
        /// The test cases of observation intNro_Obs; 0 lists all.
        /// </summary>
        public static DataTable ObtenerTodos(int intNro_Obs) => Tabla("select * from MAESTRO_CASO_PRUEBA where $1 = 0 or Nro_Obs = $1 order by Nro_Caso", intNro_Obs);
    }
}
