/*
 * Activity lines of a test plan: Insert writes a line and returns no key. The read lists one
 * plan's lines by Fase and then Fec_Ini.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DADetallePlanPrueba
    {
        public static void Insert(BEDetallePlanPrueba oBE) =>
            Ejecutar("insert into DETALLE_PLAN_PRUEBA (Cod_Plan, Fase, Actividad, Fec_Ini, Fec_Fin, Cod_Usu) values ($1, $2, $3, $4, $5, $6)",
                oBE.Cod_Plan, oBE.Fase, oBE.Actividad, oBE.Fec_Ini, oBE.Fec_Fin, oBE.Cod_Usu);

        public static DataTable ObtenerDetallePlanPrueba(int intCodPlan) => Tabla("select * from DETALLE_PLAN_PRUEBA where Cod_Plan = $1 order by Fase, Fec_Ini", intCodPlan);
    }
}
