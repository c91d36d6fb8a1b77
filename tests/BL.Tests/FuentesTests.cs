/*
 * Exercises the source-code catalog and the flows built on it: source requests with their detail
 * lines and history, emergency passes and reversals. Each flow is tied to an RDC created through
 * Datos. Fuente inserts an active source. SolicitudFuente opens a request and adds one detail line
 * per source given. Report checks use a date far in the future offset by the RDC key, so a one-day
 * report window holds only rows made by that test.
 */
using System;
using System.Data;
using System.Linq;
using BE;
using Xunit;

namespace BL.Tests;

public class FuentesTests
{
    static readonly DateTime Dia = Datos.Dia;

    static BEFuente Fuente(string nombre)
    {
        var oBE = new BEFuente { Nom_Fue = Datos.Unico(nombre), Rut_Fue = "/src", Est_Fue = 1 };
        BLFuente.Nuevo(oBE);
        return oBE;
    }

    static int SolicitudFuente(int rdc, DateTime fecha, params BEFuente[] fuentes)
    {
        // The request is linked through Cod_Sol to the key passed as rdc, and the new key it
        // returns ties the detail lines to it.
        int sf = BLSolicitudFuente.Nuevo(new BESolicitudFuente { Cod_Sol = rdc, Est_SolFue = 1, Fec_SolFue = fecha });
        foreach (var f in fuentes) BLDetalleSolicitudFuente.Nuevo(new BEDetalleSolicitudFuente { Cod_SolFue = sf, Cod_Fue = f.Cod_Fue });
        return sf;
    }

    [Fact]
    public void CatalogoDeFuentes()
    {
        var a = Fuente("Pagos");
        var b = Fuente("Cobros");
        a.Des_Fue = "En línea";
        BLFuente.Actualizar(a);
        BLFuente.ActualizarEstadoFuente(a.Cod_Fue, 2);
        var dr = BLFuente.ObtenerUno(a.Cod_Fue).Rows[0];
        Assert.Equal(("En línea", 2), (dr["Des_Fue"], dr["Est_Fue"]));
        // Searching by the upper-cased name is expected to still find the source, so the match
        // ignores case.
        Assert.Equal(a.Nom_Fue, Datos.Columna(BLFuente.ObtenerTodos(a.Nom_Fue.ToUpper()), "Nom_Fue"));
        int rdc = Datos.Rdc(Datos.Usuario().UsuarioId).Cod_Rdc;
        // A date in 2100 shifted by the RDC key. For example, rdc 42 gives 12 February 2100, so no
        // other run's requests share the day.
        DateTime fecha = new DateTime(2100, 1, 1).AddDays(rdc);
        SolicitudFuente(rdc, fecha, a, b);
        SolicitudFuente(rdc, fecha, a);
        // Only b is expected for the lower-case "cobros" filter, even though a also belongs to
        // this RDC's requests.
        Assert.Equal(b.Nom_Fue, Datos.Columna(BLFuente.ObtenerTodosxRDC("cobros", rdc), "Nom_Fue"));
        var dt = BLFuente.ReporteFuentesMasUtilizados(fecha, fecha).Tables[0];
        // a appears in two requests and b in one, so the report lists a first with 2, then b with
        // 1.
        Assert.Equal(($"{a.Nom_Fue},{b.Nom_Fue}", "2,1"), (Datos.Columna(dt, "Nom_Fue"), Datos.Columna(dt, "Cantidad")));
        var c = Fuente("Temporal");
        BLFuente.Borrar(c);
        // After Borrar, ObtenerUno is expected to return no row for the source.
        Assert.Empty(BLFuente.ObtenerUno(c.Cod_Fue).Rows);
    }

    [Fact]
    public void SolicitudesDeFuentes()
    {
        int usu = Datos.Usuario().UsuarioId, rdc = Datos.Rdc(usu).Cod_Rdc;
        var f = Fuente("Pagos");
        int sf = SolicitudFuente(rdc, Dia, f, Fuente("Cobros"));
        // Auditoria is expected to record usu in Usu_Aud, as the tuple below checks.
        BLSolicitudFuente.Auditoria(sf, usu);
        BLSolicitudFuente.Actualiza_RutSolFue(sf, rdc, "/prod");
        BLSolicitudFuente.Actualiza_EstSolFue(sf, 3);
        var dr = BLSolicitudFuente.ObtenerUno(sf).Rows[0];
        Assert.Equal(("/prod", 3, usu), (dr["Rut_SolFue"], dr["Est_SolFue"], dr["Usu_Aud"]));
        Assert.Single(BLSolicitudFuente.ObtenerTodos(sf, 3).Rows);
        // A source key of 0 lists both detail lines; a real key narrows them to that source.
        Assert.Equal(2, BLSolicitudFuente.ObtenerDetalle(sf, 0).Rows.Count);
        Assert.Equal(f.Nom_Fue, Datos.Columna(BLSolicitudFuente.ObtenerDetalle(sf, f.Cod_Fue), "Nom_Fue"));
        BLSolicitudFuente.Borrar(new BESolicitudFuente { Cod_SolFue = sf });
        Assert.Empty(BLSolicitudFuente.ObtenerUno(sf).Rows);
        // Deleting the request is expected to empty its detail lines too.
        Assert.Empty(BLSolicitudFuente.ObtenerDetalle(sf, 0).Rows);
        sf = SolicitudFuente(rdc, Dia, f);
        // Nuevo must return a positive key for the history entry.
        Assert.True(BLHistorialFuente.Nuevo(new BEHistorialFuente { Cod_SolFue = sf, Cod_Fue = f.Cod_Fue, Est_His = 1, Fec_His = Dia }) > 0);
        BLHistorialFuente.Actualiza_RutSolFue(sf, rdc, "/hist");
        BLHistorialFuente.Actualiza_EstSolFue(sf, 2);
        Assert.Equal("/hist", BLHistorialFuente.ObtenerUno(sf).Rows[0]["Rut_SolFue"]);
        Assert.Single(BLHistorialFuente.ObtenerTodos(sf, 2).Rows);
        Assert.Equal(f.Nom_Fue, Datos.Columna(BLHistorialFuente.ObtenerDetalle(sf, 0), "Nom_Fue"));
        BLHistorialFuente.Borrar(new BESolicitudFuente { Cod_SolFue = sf });
        Assert.Empty(BLHistorialFuente.ObtenerUno(sf).Rows);
    }

    [Fact]
    public void LineasDeSolicitud()
    {
        var f = Fuente("Pagos");
        int sf = SolicitudFuente(Datos.Rdc(Datos.Usuario().UsuarioId).Cod_Rdc, Dia);
        var oBE = new BEDetalleSolicitudFuente { Cod_SolFue = sf, Cod_Fue = f.Cod_Fue, Est_FueSol = 1, Obs_Fue = "Subir" };
        BLDetalleSolicitudFuente.Nuevo(oBE);
        oBE.Obs_Fue = "Subir hoy";
        BLDetalleSolicitudFuente.Actualizar(oBE);
        Assert.Equal("Subir hoy", BLDetalleSolicitudFuente.ObtenerUno(oBE).Rows[0]["Obs_Fue"]);
        BLDetalleSolicitudFuente.ActualizaRptaSolicitudFuente(sf, f.Cod_Fue, 2, "Pasado");
        // ObtenerTodos takes no filter, so this request's row is picked out with DataTable.Select.
        var dr = BLDetalleSolicitudFuente.ObtenerTodos().Select("Cod_SolFue = " + sf).Single();
        Assert.Equal((2, "Pasado"), (dr["Est_FueSol"], dr["Obs_Fue"]));
        BLDetalleSolicitudFuente.Borrar(oBE);
        Assert.Empty(BLDetalleSolicitudFuente.ObtenerUno(oBE).Rows);
    }

    [Fact]
    public void PasesDeEmergencia()
    {
        var oUsu = Datos.Usuario();
        int rdc = Datos.Rdc(oUsu.UsuarioId).Cod_Rdc;
        DateTime fecha = new DateTime(2100, 1, 1).AddDays(rdc);
        // The pass is dated on the future day, so the single-day report below holds only this
        // pass.
        int eme = BLSolicitudEmergencia.Nuevo(new BESolicitudEmergencia { Cod_Rdc = rdc, Des_Sol_Eme = "Caída", Cod_Usu = oUsu.UsuarioId, Fec_Sol_Eme = fecha, Est_Sol_Eme = 1 });
        BLSolicitudEmergencia.Auditoria(eme, oUsu.UsuarioId);
        BLSolicitudEmergencia.ActualizarEstado(eme, 2);
        BLSolicitudEmergencia.ActualizarResultados(eme, "Pasado");
        var dr = BLSolicitudEmergencia.ObtenerTodos(eme, 2).Rows.Cast<DataRow>().Single();
        Assert.Equal(("Pasado", oUsu.UsuarioId), (dr["Resultados"], dr["Usu_Aud"]));
        // Detail rows go in as a table of Cod_Fue and Obs_Det, and are expected back in insertion
        // order, x then y.
        var dt = new DataTable();
        dt.Columns.Add("Cod_Fue", typeof(int));
        dt.Columns.Add("Obs_Det");
        dt.Rows.Add(Fuente("A").Cod_Fue, "x");
        dt.Rows.Add(Fuente("B").Cod_Fue, "y");
        var oDetalle = new BEDetalleSolicitudEmergencia { Cod_Sol_Emergencia = eme };
        BLDetalleSolicitudEmergencia.Nuevo(oDetalle, dt);
        Assert.Equal("x,y", Datos.Columna(BLDetalleSolicitudEmergencia.ObtenerTodos(oDetalle), "Obs_Det"));
        var dtReporte = BLSolicitudEmergencia.ReportePasesEmergencia(fecha, fecha).Tables[0];
        Assert.Equal(($"{eme}", oUsu.Nombres), (Datos.Columna(dtReporte, "Cod_Sol_Emergencia"), Datos.Columna(dtReporte, "Nombres")));
        BLSolicitudEmergencia.Borrar(new BESolicitudEmergencia { Cod_Sol_Emergencia = eme });
        // After Borrar, no pass with this key is expected.
        Assert.Empty(BLSolicitudEmergencia.ObtenerTodos(eme, 0).Rows);
    }

    [Fact]
    public void Reversiones()
    {
        var oUsu = Datos.Usuario();
        int rdc = Datos.Rdc(oUsu.UsuarioId).Cod_Rdc;
        DateTime fecha = new DateTime(2100, 1, 1).AddDays(rdc);
        int rev = BLSolicitudReversa.Nuevo(new BESolicitudReversa { Cod_Rdc = rdc, Motivo = "Error", Cod_Usu = oUsu.UsuarioId, Fec_Sol_Rev = fecha, Est_Sol_Rev = 1 });
        BLSolicitudReversa.Auditoria(rev, oUsu.UsuarioId);
        var a = Fuente("A");
        var b = Fuente("B");
        // b's reversal line goes through BLSolicitudReversa and a's through BLSolicitudEmergencia;
        // ObtenerDetalle below expects both, a first.
        BLSolicitudReversa.Insert_DetalleSolicitudReversa(rev, b.Cod_Fue, Dia, Dia.AddDays(-1));
        BLSolicitudEmergencia.Insert_DetalleSolicitudReversa(rev, a.Cod_Fue, Dia, Dia.AddDays(-1));
        BLSolicitudReversa.ActualizarEstado(rev, 2);
        BLSolicitudReversa.ActualizarComentarioJP(rev, "Visto");
        BLSolicitudReversa.ActualizarObservaciones(rev, "Ninguna");
        BLSolicitudReversa.ActualizarResultados(rev, "Revertido");
        var dr = BLSolicitudReversa.ObtenerUno(rev).Rows[0];
        Assert.Equal((2, "Visto", "Ninguna", "Revertido", oUsu.UsuarioId), (dr["Est_Sol_Rev"], dr["Comentario_JP"], dr["Observaciones"], dr["Resultados"], dr["Usu_Aud"]));
        Assert.Single(BLSolicitudReversa.ObtenerUnoXEstado(rev, 2).Rows);
        Assert.Equal("Visto", Datos.Columna(BLSolicitudReversa.ObtenerTodos(rev, 2), "Comentario_JP"));
        // Passing 0 for the reversal and the RDC key is expected to list every reversal line of
        // that RDC.
        Assert.Equal($"{a.Nom_Fue},{b.Nom_Fue}", Datos.Columna(BLSolicitudReversa.ObtenerDetalle(0, rdc), "Nom_Fue"));
        var dtReporte = BLSolicitudReversa.ReportePasesReversados(fecha, fecha).Tables[0];
        // The state comes back as the text "2" in this report.
        Assert.Equal((oUsu.Nombres, "2"), (Datos.Columna(dtReporte, "Nombres"), Datos.Columna(dtReporte, "Est_Sol_Rev")));
        BLSolicitudReversa.Borrar(new BESolicitudReversa { Cod_Sol_Reversa = rev });
        Assert.Empty(BLSolicitudReversa.ObtenerUno(rev).Rows);
    }
}
