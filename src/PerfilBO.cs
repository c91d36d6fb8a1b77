/*
 * Manages profiles and their menus through PerfilDA. It inserts and deletes profiles, lists them
 * by name, and reads a profile's menus, its main menu and the menus listed as available to it. It
 * also adds or removes a profile and menu pair. Exceptions from each data call go to
 * BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class PerfilBO
    {
        public static void InsertarPerfil(Perfil oPerfil)
        {
            try { PerfilDA.InsertarPerfil(oPerfil); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static int EliminarPerfil(Guid uidPerfilId)
        {
            // Returns PerfilDA's result directly. If that call throws and Publish returns
            // normally, -1 is returned instead, so -1 marks a failed delete.
            try { return PerfilDA.EliminarPerfil(uidPerfilId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); return -1; }
        }


        public static DataTable ObtenerPerfiles(string strNombre)
        {
            DataTable dtResult = null;
            try { dtResult = PerfilDA.ObtenerPerfiles(strNombre); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataSet ObtenerMenuXPerfilId(Guid uidPerfilId)
        {
            DataSet dsResult = null;
            // A DataSet rather than a table, so the menu data can span several tables; null on
            // failure.
            try { dsResult = PerfilDA.ObtenerMenuXPerfilId(uidPerfilId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dsResult;
        }


        public static DataTable ObtenerMenuPrincipal(Guid uidPerfilId)
        {
            DataTable dtResult = null;
            try { dtResult = PerfilDA.ObtenerMenuPrincipal(uidPerfilId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerMenuDisponibleXPerfilId(Guid uidPerfilId)
        {
            DataTable dtResult = null;
            try { dtResult = PerfilDA.ObtenerMenuDisponibleXPerfilId(uidPerfilId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static void InsertarPerfilUsuario(Guid uidPerfilId, Guid uidMenuId)
        {
            // Writes one profile Guid and menu Guid pair through PerfilDA.InsertarPerfilUsuario;
            // EliminarPerfilUsuario takes the same pair to remove it.
            try { PerfilDA.InsertarPerfilUsuario(uidPerfilId, uidMenuId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static void EliminarPerfilUsuario(Guid uidPerfilId, Guid uidMenuId)
        {
            try { PerfilDA.EliminarPerfilUsuario(uidPerfilId, uidMenuId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }
    }
}
