using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAPlanPrueba
    {
        public static int Insert(BEPlanPrueba oBE) =>
            Entero("insert into PLAN_PRUEBA (Cod_Rdc, Des_Plan, Fec_Plan) values ($1, $2, $3) returning Cod_Plan", oBE.Cod_Rdc, oBE.Des_Plan, oBE.Fec_Plan);

        public static void Auditoria(int Cod_Plan, int Usuario) => Auditar("PLAN_PRUEBA", "Cod_Plan", Cod_Plan, Usuario);

        /// <summary>
        /// The plans of RDC intCriterio; 0 lists all.
        /// </summary>
        public static DataTable ObtenerTodosPlanPrueba(int intCriterio) => Tabla("select * from PLAN_PRUEBA where $1 = 0 or Cod_Rdc = $1 order by Cod_Plan", intCriterio);

        /// <summary>
        /// The earliest Fec_Ini and latest Fec_Fin of the plan's rows in the phase.
        /// </summary>
        public static DataSet ObtenerFechasMaximas(int intCodPlan, int intFase) =>
            Conjunto(Tabla("select min(Fec_Ini) Fec_Ini, max(Fec_Fin) Fec_Fin from DETALLE_PLAN_PRUEBA where Cod_Plan = $1 and Fase = $2", intCodPlan, intFase));

        public static DataTable ObtenerUnoPlanPrueba(int intCodPlan) => Tabla("select * from PLAN_PRUEBA where Cod_Plan = $1", intCodPlan);
    }
}
