/*
 * Checklists of an RDC go through here. Insert returns the new Nro_Check rather than storing it,
 * so a caller wanting it for Auditoria or for DADetalleChecklistPrueba item lines must keep the
 * return value.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    /// <summary>
    /// Lookups take an RDC code where 0 lists all, a checklist key, or an RDC for its latest
    /// checklist. For the latest checklist, ties on Fec_Check go to the higher Nro_Check.
    /// </summary>
    public static class DAChecklistPrueba
    {
        public static int Insert(BEChecklistPrueba oBE) =>
            Entero("insert into CHECKLIST_PRUEBA (Cod_Rdc, Fec_Check, Observacion) values ($1, $2, $3) returning Nro_Check", oBE.Cod_Rdc, oBE.Fec_Check, oBE.Observacion);

        public static void Auditoria(int Nro_Check, int Usuario) => Auditar("CHECKLIST_PRUEBA", "Nro_Check", Nro_Check, Usuario);

        /// <summary>
        /// The checklists of RDC intCriterio; 0 lists all.
        /// </summary>
        public static DataTable ObtenerTodos(int intCriterio) => Tabla("select * from CHECKLIST_PRUEBA where $1 = 0 or Cod_Rdc = $1 order by Nro_Check", intCriterio);

        public static DataTable ObtenerUnoChecklistPrueba(int intNroCheck) => Tabla("select * from CHECKLIST_PRUEBA where Nro_Check = $1", intNroCheck);

        /// <summary>
        /// The RDC's latest checklist.
        /// </summary>
        public static DataTable ObtenerUnoChecklistPruebaXCodRDC(int intCodRDC) =>
            Tabla("select * from CHECKLIST_PRUEBA where Cod_Rdc = $1 order by Fec_Check desc, Nro_Check desc limit 1", intCodRDC);
    }
}
