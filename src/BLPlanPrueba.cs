/*
 * Handles test plans through DAPlanPrueba. Operations are an insert that returns a plan code, an
 * audit per plan and user, a list by criterion, the maximum dates for one plan and phase, and the
 * read of a single plan. Exceptions go to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLPlanPrueba
    {

        public static int Nuevo(BEPlanPrueba oBE)
        {
            int Cod_Plan = 0;
            // Left at 0 when the insert fails and Publish returns normally.
            try { Cod_Plan = DAPlanPrueba.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Cod_Plan;
        }

        public static void Auditoria(int Cod_Plan, int Usuario)
        {
            try { DAPlanPrueba.Auditoria(Cod_Plan, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerTodos(int intCriterio)
        {
            DataTable dtResult = null;
            try { dtResult = DAPlanPrueba.ObtenerTodosPlanPrueba(intCriterio); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataSet ObtenerFechasMaximas(int intCodPlan, int intFase)
        {
            DataSet dsResult = null;
            // Keyed by both plan code and phase and returned as a DataSet; null on failure.
            try { dsResult = DAPlanPrueba.ObtenerFechasMaximas(intCodPlan, intFase); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dsResult;
        }


        public static DataTable ObtenerUnoPlanPrueba(int intCodPlan)
        {
            DataTable dtResult = null;
            try { dtResult = DAPlanPrueba.ObtenerUnoPlanPrueba(intCodPlan); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
