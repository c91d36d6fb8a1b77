/*
 * Manages profiles, keyed by Guid, and the menu entries each one grants through the PERFIL_MENU
 * link table. The menu reads share MenuPerfil and append either an ordering or an extra
 * and-condition to it. ObtenerMenuDisponibleXPerfilId returns the menu entries that the profile's
 * menu read leaves out.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class PerfilDA
    {
        /// <summary>
        /// $1 is the profile id. The trailing space lets callers append "order by" or "and ..."
        /// directly.
        /// </summary>
        const string MenuPerfil = "select m.* from MENU m join PERFIL_MENU pm on pm.MenuId = m.MenuId where pm.PerfilId = $1 ";

        /// <summary>
        /// A profile without a key gets a new one, left on the entity.
        /// </summary>
        public static void InsertarPerfil(Perfil oPerfil)
        {
            // A caller-supplied key is kept, and only Guid.Empty is replaced, so after the call
            // the entity holds the key that was stored.
            if (oPerfil.PerfilId == Guid.Empty) oPerfil.PerfilId = Guid.NewGuid();
            Ejecutar("insert into PERFIL (PerfilId, Nombre) values ($1, $2)", oPerfil.PerfilId, oPerfil.Nombre);
        }

        /// <summary>
        /// Deletes the profile and its menu links and returns 1; returns 0 and deletes nothing while a user holds it.
        /// </summary>
        public static int EliminarPerfil(Guid uidPerfilId) =>
            Ejecutar("delete from PERFIL where PerfilId = $1 and not exists (select 1 from USUARIO where PerfilId = $1)", uidPerfilId);

        /// <summary>
        /// A null name becomes an empty search text, and with the wildcards on both sides that
        /// lists every profile; ilike makes the match case-insensitive.
        /// </summary>
        public static DataTable ObtenerPerfiles(string strNombre) =>
            Tabla("select * from PERFIL where Nombre ilike '%' || $1 || '%' order by Nombre", strNombre ?? "");

        /// <summary>
        /// Entries are grouped by PadreId with top-level ones (null PadreId) first, and each group
        /// is in Orden order.
        /// </summary>
        public static DataSet ObtenerMenuXPerfilId(Guid uidPerfilId) => Conjunto(Tabla(MenuPerfil + "order by m.PadreId nulls first, m.Orden", uidPerfilId));

        public static DataTable ObtenerMenuPrincipal(Guid uidPerfilId) => Tabla(MenuPerfil + "and m.PadreId is null order by m.Orden", uidPerfilId);

        /// <summary>
        /// Menu entries not yet linked to the profile.
        /// </summary>
        public static DataTable ObtenerMenuDisponibleXPerfilId(Guid uidPerfilId) =>
            Tabla("select m.* from MENU m where not exists (select 1 from PERFIL_MENU pm where pm.MenuId = m.MenuId and pm.PerfilId = $1) order by m.PadreId nulls first, m.Orden", uidPerfilId);

        /// <summary>
        /// This adds a profile–menu link in PERFIL_MENU, not a user.
        /// </summary>
        public static void InsertarPerfilUsuario(Guid uidPerfilId, Guid uidMenuId) =>
            Ejecutar("insert into PERFIL_MENU (PerfilId, MenuId) values ($1, $2)", uidPerfilId, uidMenuId);

        public static void EliminarPerfilUsuario(Guid uidPerfilId, Guid uidMenuId) =>
            Ejecutar("delete from PERFIL_MENU where PerfilId = $1 and MenuId = $2", uidPerfilId, uidMenuId);
    }
}
