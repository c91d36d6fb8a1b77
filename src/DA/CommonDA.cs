/*
 * Shared lookups run as parameterised PostgreSQL-style SQL through DataAccessBase. They cover a
 * name-uniqueness check for either a profile or a user, exchange rates filtered by the text of
 * their date, and the department, province and district lists. Provinces are narrowed by
 * department key and districts by province key, and every list is ordered by Nombre.
 */
using System;
using System.Data;
using static DA.DataAccessBase;

namespace DA
{
    public static class CommonDA
    {
        /// <summary>
        /// True when no other row holds the name: "PERFIL" looks at profile names apart from uidId, else user logins apart from intUsuarioId.
        /// </summary>
        public static bool ValidarNombre(Guid uidId, int intUsuarioId, string strNombre, string strTipo) => strTipo == "PERFIL"
            ? Entero("select count(*) from PERFIL where Nombre = $1 and PerfilId <> $2", strNombre, uidId) == 0
            : Entero("select count(*) from USUARIO where Login = $1 and UsuarioId <> $2", strNombre, intUsuarioId) == 0;

        /// <summary>
        /// strCriterio is matched as a prefix of the date written as YYYY-MM-DD, so a
        /// year-and-month prefix keeps that whole month. A null criterion is turned into an empty
        /// one, which matches every date.
        /// </summary>
        public static DataTable ObtenerTodosTipoCambios(string strCriterio) =>
            Tabla("select * from TIPO_CAMBIO where to_char(Fecha, 'YYYY-MM-DD') like $1 || '%' order by Fecha desc", strCriterio ?? "");

        public static DataTable ObtenerDepartamentos() => Tabla("select * from DEPARTAMENTO order by Nombre");

        public static DataTable ObtenerProvincias(Guid uidDepartamentoId) =>
            Tabla("select * from PROVINCIA where DepartamentoId = $1 order by Nombre", uidDepartamentoId);

        public static DataTable ObtenerDistritos(Guid uidProvinciaId) =>
            Tabla("select * from DISTRITO where ProvinciaId = $1 order by Nombre", uidProvinciaId);
    }
}
