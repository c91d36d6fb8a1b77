using System.Data;
using System.Linq;
using BE;
using Xunit;

namespace BL.Tests;

public class MantenimientoTests
{
    static beEquipo Equipo()
    {
        var oBE = new beEquipo { IDModelo = (int)blModelo.Obtener(new beModelo()).Rows[0]["IDModelo"], Serie = Datos.Unico("S") };
        blEquipo.Registrar(oBE);
        return oBE;
    }

    [Fact]
    public void TiposYModelos()
    {
        var dt = blTipoEquipo.Obtener(0);
        Assert.Equal("Computadora,Impresora,Servidor", Datos.Columna(dt, "Nombre"));
        int tipo = (int)dt.Rows[1]["IDTipoEquipo"];
        Assert.Equal("Impresora", Datos.Columna(blTipoEquipo.Obtener(tipo), "Nombre"));
        Assert.Equal(2, blModelo.Obtener(new beModelo { IDTipoEquipo = tipo }).Rows.Count);
        Assert.Equal("Láser monocromática", Datos.Columna(blModelo.Obtener(new beModelo { IDTipoEquipo = tipo, Nombre = "LÁSER" }), "Nombre"));
    }

    [Fact]
    public void Equipos()
    {
        var oBE = Equipo();
        var dr = blEquipo.Obtener(new beEquipo { Serie = oBE.Serie.ToLower() }).Rows.Cast<DataRow>().Single();
        Assert.Equal((oBE.IDEquipo, "Escritorio estándar", "Computadora"), (dr["IDEquipo"], dr["Modelo"], dr["TipoEquipo"]));
        blEquipo.Eliminar(oBE);
        Assert.Empty(blEquipo.Obtener(new beEquipo { IDEquipo = oBE.IDEquipo }).Rows);
    }

    [Fact]
    public void Tecnicos()
    {
        var oBE = new beTecnico { Nombres = Datos.Unico("Técnico "), Telefono = "999" };
        blTecnico.Registrar(oBE);
        Assert.Equal(oBE.IDTecnico.ToString(), Datos.Columna(blTecnico.Obtener(new beTecnico { Nombres = oBE.Nombres }), "IDTecnico"));
        blTecnico.Eliminar(oBE);
        Assert.Empty(blTecnico.Obtener(new beTecnico { Nombres = oBE.Nombres }).Rows);
    }

    [Fact]
    public void SolicitudesDeMantenimiento()
    {
        var oTecnico = new beTecnico { Nombres = Datos.Unico("Técnico ") };
        blTecnico.Registrar(oTecnico);
        var oFiltro = new beSolicitud_Mantenimiento { IDEquipo = Equipo().IDEquipo };
        var oBE = new beSolicitud_Mantenimiento { IDEquipo = oFiltro.IDEquipo, IDTecnico = oTecnico.IDTecnico, Fecha = Datos.Dia, Descripcion = "Limpieza" };
        blSolicitud_Mantenimiento.Registrar(oBE);
        var dr = blSolicitud_Mantenimiento.Obtener(oFiltro).Rows.Cast<DataRow>().Single();
        Assert.Equal((oBE.IDSolicitud, oTecnico.Nombres), (dr["IDSolicitud"], dr["Tecnico"]));
        blSolicitud_Mantenimiento.Eliminar(oBE);
        Assert.Empty(blSolicitud_Mantenimiento.Obtener(oFiltro).Rows);
    }
}
