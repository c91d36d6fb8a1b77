/*
 * Wraps DAChecklistPrueba for test checklists: inserts, audit entries, and lookups by criterion,
 * by checklist number or by RDC code go straight to the data layer. Any exception is handed to
 * BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLChecklistPrueba
    {
        public static int Nuevo(BEChecklistPrueba oBE)
        {
            // Stays 0 if DAChecklistPrueba.Insert throws and Publish returns normally, so callers
            // can treat 0 as no checklist number obtained.
            int Nro_Check = 0;
            try { Nro_Check = DAChecklistPrueba.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Nro_Check;
        }

        public static void Auditoria(int Nro_Check, int Usuario)
        {
            try { DAChecklistPrueba.Auditoria(Nro_Check, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static DataTable ObtenerTodos(int intCriterio)
        {
            DataTable dtResult = null;
            try { dtResult = DAChecklistPrueba.ObtenerTodos(intCriterio); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerUnoChecklistPrueba(int intNroCheck)
        {
            // Null when the lookup throws, as with every reader in this class.
            DataTable dtResult = null;
            try { dtResult = DAChecklistPrueba.ObtenerUnoChecklistPrueba(intNroCheck); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerUnoChecklistPruebaXCodRDC(int intCodRDC)
        {
            DataTable dtResult = null;
            try { dtResult = DAChecklistPrueba.ObtenerUnoChecklistPruebaXCodRDC(intCodRDC); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
