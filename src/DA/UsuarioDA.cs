/*
 * Reads and writes users, mostly through Seleccion, which joins each user to their profile name
 * and leaves out the password column. RolesRDC turns an RDC's six role columns into one row per
 * role, and DARDC.RDCMails reuses it to collect mail addresses. Insert writes the generated
 * UsuarioId onto the entity.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class UsuarioDA
    {
        /// <summary>
        /// The left join keeps users with no profile or an unknown PerfilId, and their PerfilNombre
        /// is then null.
        /// </summary>
        const string Seleccion = "select u.UsuarioId, u.Login, u.Nombres, u.Email, u.PerfilId, p.Nombre PerfilNombre, u.Estado from USUARIO u left join PERFIL p on p.PerfilId = u.PerfilId ";

        /// <summary>
        /// The users holding a role in an RDC, one row a role (Rol, UsuarioId, Nombres, Email).
        /// </summary>
        internal const string RolesRDC = "select r.Rol, u.UsuarioId, u.Nombres, u.Email from RDC d cross join lateral (values ('AQA', d.Cod_AQA), ('CCNN', d.Cod_CCNN), ('JP', d.Cod_JP), ('JQA', d.Cod_JQA), ('USU', d.Cod_Usu), ('DESA', d.Cod_Desa)) r(Rol, Cod) join USUARIO u on u.UsuarioId = r.Cod where d.Cod_Rdc = $1 order by r.Rol";

        /// <summary>
        /// The returning clause yields the new UsuarioId, which is written back onto the entity.
        /// </summary>
        public static void InsertarUsuario(Usuario oUsuario) =>
            oUsuario.UsuarioId = Entero("insert into USUARIO (Login, Password, Nombres, Email, PerfilId, Estado) values ($1, $2, $3, $4, $5, $6) returning UsuarioId",
                oUsuario.Login, oUsuario.Password, oUsuario.Nombres, oUsuario.Email, oUsuario.PerfilId, oUsuario.Estado);

        public static void EliminarUsuario(int intUsuarioId) => Ejecutar("delete from USUARIO where UsuarioId = $1", intUsuarioId);

        /// <summary>
        /// coalesce lets users with a null Nombres still match, for example when a null argument
        /// turns into an empty search text.
        /// </summary>
        public static DataTable ObtenerUsuarios(string strNombres) =>
            Tabla(Seleccion + "where coalesce(u.Nombres, '') ilike '%' || $1 || '%' order by u.Nombres", strNombres ?? "");

        /// <summary>
        /// Login is not coalesced, so users with a null Login never appear here.
        /// </summary>
        public static DataTable ObtenerUsuarios(BEUsuario oBE) =>
            Tabla(Seleccion + "where u.Login ilike '%' || $1 || '%' and coalesce(u.Nombres, '') ilike '%' || $2 || '%' order by u.Nombres", oBE.Login ?? "", oBE.Nombres ?? "");

        public static DataTable ObtenerUsuariosXPerfilId(Guid uidPerfilId) => Tabla(Seleccion + "where u.PerfilId = $1 order by u.Nombres", uidPerfilId);

        /// <summary>
        /// Matches login and password exactly; an empty table in the returned set means no user
        /// matched.
        /// </summary>
        public static DataSet ValidarUsuario(string strLogin, string strPassword) =>
            Conjunto(Tabla(Seleccion + "where u.Login = $1 and u.Password = $2", strLogin, strPassword));

        /// <summary>
        /// The row changes only when the stored password equals the old one given.
        /// </summary>
        public static void ActualizarPassword(string strLogin, string strPasswordNuevo, string strPasswordAntiguo) =>
            Ejecutar("update USUARIO set Password = $2 where Login = $1 and Password = $3", strLogin, strPasswordNuevo, strPasswordAntiguo);

        public static DataTable RecuperarPassword(string strLogin) => Tabla("select Login, Nombres, Email, Password from USUARIO where Login = $1", strLogin);

        public static DataTable ObtenerDetalleUsuario(int intUsuarioId) => Tabla(Seleccion + "where u.UsuarioId = $1", intUsuarioId);

        /// <summary>
        /// Returns one row per role, so a user holding two roles appears twice, while roles whose
        /// code matches no user drop out of the inner join.
        /// </summary>
        public static DataTable ObtenerUsuariosRDC(int Cod_RDC) => Tabla(RolesRDC, Cod_RDC);

        /// <summary>
        /// Users whose profile name contains QA; a non-zero id keeps that user only.
        /// </summary>
        public static DataTable ObtenerUsuariosQA(int intUsuarioId) =>
            Tabla(Seleccion + "where p.Nombre like '%QA%' and ($1 = 0 or u.UsuarioId = $1) order by u.Nombres", intUsuarioId);
    }
}
