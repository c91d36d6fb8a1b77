/*
 * Checks the maintenance lookups against the seeded equipment types and models, then runs a full
 * request lifecycle on a technician and equipment it creates. Deletions are soft, so each one is
 * checked by the item disappearing from the matching Obtener.
 */
using System.Data;
using System.Linq;
using BE;
using Xunit;

namespace BL.Tests;

public class MantenimientoTests
{
    [Fact]
    public void TiposYModelos()
    {
        var dt = blTipoEquipo.Obtener(0);
        // Exactly three seeded types are expected, in name order. The second row is Impresora, and
        // its key is reused below.
        Assert.Equal("Computadora,Impresora,Servidor", Datos.Columna(dt, "Nombre"));
        int tipo = (int)dt.Rows[1]["IDTipoEquipo"];
        Assert.Equal("Impresora", Datos.Columna(blTipoEquipo.Obtener(tipo), "Nombre"));
        Assert.Equal(2, blModelo.Obtener(new beModelo { IDTipoEquipo = tipo }).Rows.Count);
        // The ilike filter is expected to match "LÁSER" against the model's lower-case name.
        Assert.Equal("Láser monocromática", Datos.Columna(blModelo.Obtener(new beModelo { IDTipoEquipo = tipo, Nombre = "LÁSER" }), "Nombre"));
    }

    [Fact]
    public void SolicitudesDeMantenimiento()
    {
        var oTecnico = new beTecnico { Nombres = Datos.Unico("Técnico "), Telefono = "999" };
        blTecnico.Registrar(oTecnico);
        Assert.Equal(oTecnico.IDTecnico.ToString(), Datos.Columna(blTecnico.Obtener(new beTecnico { Nombres = oTecnico.Nombres }), "IDTecnico"));
        // Takes the first model in name order; the assertion below expects it to be the desktop
        // computer model.
        var oEquipo = new beEquipo { IDModelo = (int)blModelo.Obtener(new beModelo()).Rows[0]["IDModelo"], Serie = Datos.Unico("S") };
        blEquipo.Registrar(oEquipo);
        var dr = blEquipo.Obtener(new beEquipo { Serie = oEquipo.Serie.ToLower() }).Rows.Cast<DataRow>().Single();
        Assert.Equal((oEquipo.IDEquipo, "Escritorio estándar", "Computadora"), (dr["IDEquipo"], dr["Modelo"], dr["TipoEquipo"]));
        var oFiltro = new beSolicitud_Mantenimiento { IDEquipo = oEquipo.IDEquipo };
        // One request a day before Dia and one a day after, for the same equipment and technician.
        foreach (int i in new[] { -1, 1 }) blSolicitud_Mantenimiento.Registrar(new beSolicitud_Mantenimiento { IDEquipo = oEquipo.IDEquipo, IDTecnico = oTecnico.IDTecnico, Fecha = Datos.Dia.AddDays(i) });
        // This one falls at 15:00 on Dia, so only the date part can match a filter of Dia.
        var oBE = new beSolicitud_Mantenimiento { IDEquipo = oEquipo.IDEquipo, IDTecnico = oTecnico.IDTecnico, Fecha = Datos.Dia.AddHours(15), Descripcion = "Limpieza" };
        blSolicitud_Mantenimiento.Registrar(oBE);
        Assert.Equal(3, blSolicitud_Mantenimiento.Obtener(oFiltro).Rows.Count);
        // A set Fecha compares just the date, so of the three requests only the 15:00 one on Dia
        // is expected.
        oFiltro.Fecha = Datos.Dia;
        dr = blSolicitud_Mantenimiento.Obtener(oFiltro).Rows.Cast<DataRow>().Single();
        Assert.Equal((oBE.IDSolicitud, oTecnico.Nombres), (dr["IDSolicitud"], dr["Tecnico"]));
        blSolicitud_Mantenimiento.Eliminar(oBE);
        // Eliminar clears Estado and Obtener keeps only active rows, so that day is now empty.
        Assert.Empty(blSolicitud_Mantenimiento.Obtener(oFiltro).Rows);
        blEquipo.Eliminar(oEquipo);
        Assert.Empty(blEquipo.Obtener(new beEquipo { IDEquipo = oEquipo.IDEquipo }).Rows);
        blTecnico.Eliminar(oTecnico);
        Assert.Empty(blTecnico.Obtener(new beTecnico { Nombres = oTecnico.Nombres }).Rows);
    }
}
