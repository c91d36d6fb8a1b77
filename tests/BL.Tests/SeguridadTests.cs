/*
 * Exercises the security and common business classes against a live PostgreSQL database: users,
 * profiles, menu permissions, name uniqueness, exchange rates, location lookups and database error
 * wrapping. Each test builds its own profiles and users through the Datos helpers and then checks
 * the `DataTable` rows returned by `UsuarioBO`, `PerfilBO` and `CommonBO`. Several tests depend on
 * step order, because later assertions read state that earlier calls wrote to the database.
 */
using System;
using System.Linq;
using BE;
using DA;
using Npgsql;
using Xunit;

namespace BL.Tests;

public class SeguridadTests
{
    [Fact]
    public void Usuarios()
    {
        var oPerfil = Datos.Perfil("Analista QA ");
        var oUsuario = Datos.Usuario(oPerfil);
        // Searching with the upper-cased name still finds exactly one row, so the name search is
        // expected to ignore case.
        Assert.Single(UsuarioBO.ObtenerUsuarios(oUsuario.Nombres.ToUpper()).Rows);
        Assert.Single(UsuarioBO.ObtenerUsuariosXPerfilId(oPerfil.PerfilId).Rows);
        Assert.Single(UsuarioBO.ObtenerUsuarios(new BEUsuario { Login = oUsuario.Login, Nombres = "" }).Rows);
        // Login and name filters combine: the right login with a name that does not match returns
        // nothing.
        Assert.Empty(UsuarioBO.ObtenerUsuarios(new BEUsuario { Login = oUsuario.Login, Nombres = "otro" }).Rows);
        Assert.Null(UsuarioBO.ValidarUsuario(oUsuario.Login, "mala"));
        var oSesion = UsuarioBO.ValidarUsuario(oUsuario.Login, "clave");
        Assert.Equal((oUsuario.UsuarioId, oPerfil.Nombre, true), (oSesion.UsuarioId, oSesion.PerfilNombre, oSesion.Estado));
        Assert.Equal(oUsuario.Email, UsuarioBO.ObtenerDetalleUsuario(oUsuario.UsuarioId).Email);
        UsuarioBO.ActualizarPassword(oUsuario.Login, "nueva", "mala");
        Assert.Equal("clave", UsuarioBO.RecuperarPassword(oUsuario.Login).Rows[0]["Password"]);
        UsuarioBO.ActualizarPassword(oUsuario.Login, "nueva", "clave");
        Assert.NotNull(UsuarioBO.ValidarUsuario(oUsuario.Login, "nueva"));
        Assert.Single(UsuarioBO.ObtenerUsuariosQA(oUsuario.UsuarioId).Rows);
        // A user created with Datos' default profile gets no rows, while the user with the
        // "Analista QA " profile got exactly one.
        Assert.Empty(UsuarioBO.ObtenerUsuariosQA(Datos.Usuario().UsuarioId).Rows);
        UsuarioBO.EliminarUsuario(oUsuario.UsuarioId);
        Assert.Null(UsuarioBO.ObtenerDetalleUsuario(oUsuario.UsuarioId));
    }

    [Fact]
    public void PerfilesYMenus()
    {
        var oPerfil = Datos.Perfil();
        Assert.Single(PerfilBO.ObtenerPerfiles(oPerfil.Nombre.ToLower()).Rows);
        var dtDisponible = PerfilBO.ObtenerMenuDisponibleXPerfilId(oPerfil.PerfilId);
        // Takes the first root menu, meaning one whose PadreId is null, and then one of its
        // children by matching PadreId against the root's MenuId.
        var drPadre = dtDisponible.Select("PadreId is null")[0];
        var drHijo = dtDisponible.Select("PadreId = '" + drPadre["MenuId"] + "'")[0];
        PerfilBO.InsertarPerfilUsuario(oPerfil.PerfilId, (Guid)drPadre["MenuId"]);
        PerfilBO.InsertarPerfilUsuario(oPerfil.PerfilId, (Guid)drHijo["MenuId"]);
        // Both menus are expected in this order, parent before child.
        Assert.Equal(drPadre["Nombre"] + "," + drHijo["Nombre"], Datos.Columna(PerfilBO.ObtenerMenuXPerfilId(oPerfil.PerfilId).Tables[0], "Nombre"));
        Assert.Equal(drPadre["Nombre"], Datos.Columna(PerfilBO.ObtenerMenuPrincipal(oPerfil.PerfilId), "Nombre"));
        // Each menu assigned to the profile drops out of the available list, so two assignments
        // shrink it by two rows.
        Assert.Equal(dtDisponible.Rows.Count - 2, PerfilBO.ObtenerMenuDisponibleXPerfilId(oPerfil.PerfilId).Rows.Count);
        PerfilBO.EliminarPerfilUsuario(oPerfil.PerfilId, (Guid)drHijo["MenuId"]);
        Assert.Single(PerfilBO.ObtenerMenuXPerfilId(oPerfil.PerfilId).Tables[0].Rows);
        var oUsuario = Datos.Usuario(oPerfil);
        // Deletion returns 0 while a user still holds the profile, and returns 1 once that user is
        // removed.
        Assert.Equal(0, PerfilBO.EliminarPerfil(oPerfil.PerfilId));
        UsuarioBO.EliminarUsuario(oUsuario.UsuarioId);
        Assert.Equal(1, PerfilBO.EliminarPerfil(oPerfil.PerfilId));
        Assert.Empty(PerfilBO.ObtenerPerfiles(oPerfil.Nombre).Rows);
    }

    [Fact]
    public void ValidarNombre()
    {
        var oUsuario = Datos.Usuario();
        var oPerfil = Datos.Perfil();
        // With Guid.Empty, the name is checked against every profile, and an existing name is
        // rejected.
        Assert.False(CommonBO.ValidarNombre(Guid.Empty, 0, oPerfil.Nombre, "PERFIL"));
        // Passing the profile's own id leaves its own record out of the check, so an edit that
        // keeps the same name passes.
        Assert.True(CommonBO.ValidarNombre(oPerfil.PerfilId, 0, oPerfil.Nombre, "PERFIL"));
        Assert.True(CommonBO.ValidarNombre(Guid.Empty, 0, Datos.Unico("libre"), "PERFIL"));
        Assert.False(CommonBO.ValidarNombre(Guid.Empty, 0, oUsuario.Login, "USUARIO"));
        Assert.True(CommonBO.ValidarNombre(Guid.Empty, oUsuario.UsuarioId, oUsuario.Login, "USUARIO"));
        Assert.True(CommonBO.ValidarNombre(Guid.Empty, 0, Datos.Unico("libre"), "USUARIO"));
    }

    [Fact]
    public void TipoCambioYUbigeo()
    {
        // "on conflict do nothing" lets this setup run again on a database that already holds
        // these rows.
        DataAccessBase.Ejecutar("insert into TIPO_CAMBIO values ('2031-05-02', 3.70, 3.75), ('2031-05-20', 3.71, 3.76), ('2031-06-01', 3.72, 3.77) on conflict do nothing");
        var dtCambios = CommonBO.ObtenerTodosTipoCambios("2031-05");
        // Only the two rows from the requested month come back, newest first; the next month's row
        // is excluded.
        Assert.Equal(new DateOnly(2031, 5, 20) + "," + new DateOnly(2031, 5, 2), Datos.Columna(dtCambios, "Fecha"));
        var drLima = CommonBO.ObtenerDepartamentos().Select("Nombre = 'Lima'").Single();
        Assert.Equal(25, CommonBO.ObtenerDepartamentos().Rows.Count);
        var drProvincia = CommonBO.ObtenerProvincias((Guid)drLima["DepartamentoId"]).Select("Nombre = 'Lima'").Single();
        Assert.Equal(43, CommonBO.ObtenerDistritos((Guid)drProvincia["ProvinciaId"]).Rows.Count);
    }

    [Fact]
    public void ErrorDeBaseDeDatos()
    {
        var oUsuario = Datos.Usuario();
        var ex = Assert.Throws<ManagerBusinessException>(() => UsuarioBO.InsertarUsuario(new Usuario { Login = oUsuario.Login, Password = "x", PerfilId = oUsuario.PerfilId }));
        // SQLSTATE 23505 is PostgreSQL's unique_violation, raised here by the duplicate login and
        // kept as the inner exception.
        Assert.Equal("23505", Assert.IsType<PostgresException>(ex.InnerException).SqlState);
    }
}
