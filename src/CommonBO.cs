/*
 * Gathers shared lookups over CommonDA: a name check by id, user, name and type, an exchange rate
 * list by text criterion, and the department, province and district chain keyed by Guid. Each call
 * is wrapped so that its exceptions go to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;


namespace BL
{
    public class CommonBO
    {
        public static bool ValidarNombre(Guid uidId, int intUsuarioId, string strNombre, string strTipo)
        {
            // False is the default, so a failed CommonDA call, when Publish returns normally,
            // looks the same to the caller as a name that did not pass the check.
            bool blnResult = false;
            try { blnResult = CommonDA.ValidarNombre(uidId, intUsuarioId, strNombre, strTipo); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return blnResult;
        }


        #region TipoCambio
        public static DataTable ObtenerTodosTipoCambios(String strCriterio)
        {
            DataTable dtResult = null;
            try { dtResult = CommonDA.ObtenerTodosTipoCambios(strCriterio); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        #region Ubigeo

        public static DataTable ObtenerDepartamentos()
        {
            DataTable dtResult = null;
            try { dtResult = CommonDA.ObtenerDepartamentos(); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerProvincias(Guid uidDepartamentoId)
        {
            DataTable dtResult = null;
            // Takes a department Guid, while ObtenerDistritos takes a province Guid. A district
            // list therefore needs a province id, and a province list needs a department id.
            try { dtResult = CommonDA.ObtenerProvincias(uidDepartamentoId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerDistritos(Guid uidProvinciaId)
        {
            DataTable dtResult = null;
            try { dtResult = CommonDA.ObtenerDistritos(uidProvinciaId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
        #endregion


        #endregion
    }
}
