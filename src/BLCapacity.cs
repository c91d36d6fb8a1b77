/*
 * Passes capacity records between callers and DACapacity. Each static method forwards its
 * arguments to the DACapacity method with the matching purpose and hands any exception to
 * BusinessLogicBase.Publish. No state is kept between calls.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLCapacity
    {
        public static void Nuevo(BECapacity oBE)
        {
            try { DACapacity.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Auditoria(int Cod_Capacity, int Usuario)
        {
            try { DACapacity.Auditoria(Cod_Capacity, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerTodos(int intCriterio)
        {
            // Starts as null, so if DACapacity.ObtenerTodos throws and Publish returns normally,
            // the caller receives null rather than a table. The other readers in this class follow
            // the same pattern, and callers must check for null.
            DataTable dtResult = null;
            try { dtResult = DACapacity.ObtenerTodos(intCriterio); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static DataTable ObtenerUno(int intCodCapacity)
        {
            DataTable dtResult = null;
            try { dtResult = DACapacity.ObtenerUno(intCodCapacity); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static DataTable ObtenerCapacityXSolicitudID(int intCodSol)
        {
            DataTable dtResult = null;
            try { dtResult = DACapacity.ObtenerCapacityXSolicitudID(intCodSol); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
