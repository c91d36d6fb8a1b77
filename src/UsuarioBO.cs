/*
 * Handles user accounts through UsuarioDA: create, delete, searches by name, profile, RDC code or
 * entity, a QA list by user id, password change and recovery. Two readers turn the first data row
 * into a Usuario. ValidarUsuario and ObtenerDetalleUsuario build that object field by field from
 * named columns and return null when no row comes back. The other methods pass the data layer's
 * result straight through, or null when it throws and Publish returns normally.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class UsuarioBO
    {
        public static void InsertarUsuario(Usuario oUsuario)
        {
            try { UsuarioDA.InsertarUsuario(oUsuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void EliminarUsuario(int intUsuarioId)
        {
            try { UsuarioDA.EliminarUsuario(intUsuarioId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerUsuarios(string strNombres)
        {
            DataTable dtResult = null;
            try { dtResult = UsuarioDA.ObtenerUsuarios(strNombres); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerUsuariosXPerfilId(Guid uidPerfilId)
        {
            DataTable dtResult = null;
            try { dtResult = UsuarioDA.ObtenerUsuariosXPerfilId(uidPerfilId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static Usuario ValidarUsuario(string strLogin, string strPassword)
        {
            // Null until a row is found, so an empty result and a failed query both give the
            // caller null.
            Usuario oUsuario = null;
            try
            {
                DataSet dsUsuario = UsuarioDA.ValidarUsuario(strLogin, strPassword);
                // Both checks are needed: a DataSet with no tables would make Tables[0] throw, and
                // a table with no rows means no match. Only the first row is used.
                if (dsUsuario.Tables.Count > 0 && dsUsuario.Tables[0].Rows.Count > 0)
                {
                    DataRow drUsuario = dsUsuario.Tables[0].Rows[0];
                    // Assigned before any column is read, so if a read below throws, this partly
                    // filled object is what the method returns after Publish.
                    oUsuario = new Usuario();
                    // The value is turned to text and parsed back, so any column type whose text
                    // is an integer works. Non-numeric text throws FormatException and ends in the
                    // catch.
                    oUsuario.UsuarioId = Convert.ToInt32(drUsuario["UsuarioId"].ToString());
                    oUsuario.Login = drUsuario["Login"].ToString();
                    oUsuario.Nombres = drUsuario["Nombres"].ToString();
                    oUsuario.Email = drUsuario["Email"].ToString();
                    // The column text must parse as a Guid, for example 32 hex digits with
                    // hyphens; other text throws FormatException.
                    oUsuario.PerfilId = new Guid(drUsuario["PerfilId"].ToString());
                    oUsuario.PerfilNombre = drUsuario["PerfilNombre"].ToString();
                    // A direct cast, so the column must hold a boxed bool; DBNull or any other
                    // type throws InvalidCastException.
                    oUsuario.Estado = (bool)drUsuario["Estado"];
                }
            }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return oUsuario;
        }

        public static void ActualizarPassword(string strLogin, string strPasswordNuevo, string strPasswordAntiguo)
        {
            // Arguments reach UsuarioDA.ActualizarPassword in the order login, new password, old
            // password.
            try { UsuarioDA.ActualizarPassword(strLogin, strPasswordNuevo, strPasswordAntiguo); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }


        public static DataTable RecuperarPassword(string strLogin)
        {
            DataTable dtResult = null;
            try { dtResult = UsuarioDA.RecuperarPassword(strLogin); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static Usuario ObtenerDetalleUsuario(int intUsuarioId)
        {
            Usuario objUsuario = null;
            try
            {
                // If the data layer returns null, dt.Rows throws NullReferenceException, which the
                // catch passes to Publish like any other error.
                DataTable dt = UsuarioDA.ObtenerDetalleUsuario(intUsuarioId);
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is mapped, and this reader fills no PerfilNombre, unlike
                    // ValidarUsuario. A throw while reading columns returns the partly filled
                    // object, as in ValidarUsuario.
                    DataRow drUsuario = dt.Rows[0];
                    objUsuario = new Usuario();
                    objUsuario.UsuarioId = Convert.ToInt32(drUsuario["UsuarioId"].ToString());
                    objUsuario.Nombres = drUsuario["Nombres"].ToString();
                    objUsuario.Login = drUsuario["Login"].ToString();
                    objUsuario.Email = drUsuario["Email"].ToString();
                    objUsuario.PerfilId = new Guid(drUsuario["PerfilId"].ToString());
                    objUsuario.Estado = (bool)drUsuario["Estado"];
                }
            }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return objUsuario;
        }

        public static DataTable ObtenerUsuariosRDC(int Cod_RDC)
        {
            DataTable dtResult = null;
            try { dtResult = UsuarioDA.ObtenerUsuariosRDC(Cod_RDC); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static DataTable ObtenerUsuariosQA(int intUsuarioId)
        {
            DataTable dtResult = null;
            try { dtResult = UsuarioDA.ObtenerUsuariosQA(intUsuarioId); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

        public static DataTable ObtenerUsuarios(BEUsuario oBE)
        {
            DataTable dtResult = null;
            // This overload of ObtenerUsuarios selects users by a BEUsuario entity instead of a
            // name string.
            try { dtResult = UsuarioDA.ObtenerUsuarios(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }

    }
}
