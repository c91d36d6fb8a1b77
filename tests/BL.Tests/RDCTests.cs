/*
 * Tests the RDC workflow in the business layer. It covers creating a header with its detail lines
 * in one call and the listing queries by user, state and QA dispatch. It also covers the field
 * updates along the flow, per-profile actions and overlapping date ranges, reports and mail lists,
 * detail and content lines, and reprogramming. Each test builds its own users and RDCs through
 * Datos.
 */
using System;
using System.Data;
using System.Linq;
using BE;
using Xunit;

namespace BL.Tests;

public class RDCTests
{
    static readonly DateTime Dia = Datos.Dia;

    [Fact]
    public void IngresoConDetalleEnUnaOperacion()
    {
        int intUsu = Datos.Usuario().UsuarioId;
        var oBE = Datos.Rdc(intUsu);
        BLRDC.Auditoria(oBE.Cod_Rdc, intUsu);
        var dr = BLRDC.ObtenerUno(oBE.Cod_Rdc).Rows[0];
        Assert.Equal((oBE.Tit_Rdc, 1, intUsu), (dr["Tit_Rdc"], dr["Est_Rdc"], dr["Usu_Aud"]));
        var dtDetalle = BLRDC.ObtenerDetalleRDC(oBE.Cod_Rdc);
        // Detail lines are numbered 1,2 in insertion order.
        Assert.Equal("1,2", Datos.Columna(dtDetalle, "Nro_Det"));
        Assert.Equal("Análisis,Construcción", Datos.Columna(dtDetalle, "Des_Det"));
        var dtMala = new DataTable();
        dtMala.Columns.Add("Des_Det"); dtMala.Columns.Add("Fec_Ini"); dtMala.Columns.Add("Fec_Fin");
        dtMala.Rows.Add("Línea", "no es fecha", null);
        var oMala = new BERDC { Cod_Sol = oBE.Cod_Sol, Tit_Rdc = "Sin detalle válido" };
        // A Fec_Ini that isn't a date makes IngresoRDC throw ManagerBusinessException.
        Assert.Throws<ManagerBusinessException>(() => BLRDC.IngresoRDC(oMala, dtMala));
        // The header isn't kept either: the request still has only its first RDC.
        Assert.Single(BLRDC.ObtenerTodosRDC(oBE.Cod_Sol, 0).Rows);
    }

    [Fact]
    public void Listas()
    {
        int intUsu = Datos.Usuario().UsuarioId;
        var oA = Datos.Rdc(intUsu);
        var oB = Datos.Rdc(Datos.Usuario().UsuarioId);
        // The arguments map to Cod_AQA, Cod_CCNN, Cod_JP, Cod_JQA, Cod_Usu and Cod_Desa. This
        // makes intUsu the AQA and the user of oB, though another user created oB.
        BLRDC.ActualizarDatosRDC(oB.Cod_Rdc, intUsu, 0, 0, intUsu, 0, 0);
        BLRDC.ActualizarEstadoRDC(oB.Cod_Rdc, 4);
        BLContenidoRDC.Nuevo(new BEContenidoRDC { Cod_Rdc = oB.Cod_Rdc, Des_Cont = "Cambio" });
        // Both RDCs are expected, in key order.
        Assert.Equal($"{oA.Cod_Rdc},{oB.Cod_Rdc}", Datos.Columna(BLRDC.ObtenerTodosLogueados(intUsu, 0), "Cod_Rdc"));
        Assert.Single(BLRDC.ObtenerTodosLogueados(intUsu, oB.Cod_Rdc).Rows);
        Assert.Equal($"{oB.Cod_Rdc}", Datos.Columna(BLRDC.ObtenerRDCPorEstado(intUsu, 0, 4), "Cod_Rdc"));
        Assert.Single(BLRDC.ObtenerTodosRDCTentativas(oA.Cod_Rdc).Rows);
        Assert.Equal($"{oA.Cod_Rdc}", Datos.Columna(BLRDC.ObtenerTodosRDC(oA.Cod_Sol, 0), "Cod_Rdc"));
        // Nothing is listed for QA until ActualizarFechaEnvioQA has run for oB.
        Assert.Empty(BLRDC.ObtenerTodosRDCQA(intUsu).Rows);
        BLRDC.ActualizarFechaEnvioQA(oB.Cod_Rdc);
        Assert.Equal($"{oB.Cod_Rdc}", Datos.Columna(BLRDC.ObtenerTodosRDCQA(intUsu), "Cod_Rdc"));
        Assert.Equal($"{oB.Cod_Rdc}", Datos.Columna(BLRDC.ObtenerTodosPruebaQA(intUsu), "Cod_Rdc"));
        Assert.Equal("Cambio", Datos.Columna(BLRDC.ObtenerTodosContenidoRDCQA(intUsu), "Des_Cont"));
        BLRDC.ActualizarEstadoRDC(oA.Cod_Rdc, 5);
        // After state 5, oA is expected in the user-testing list.
        Assert.Equal($"{oA.Cod_Rdc}", Datos.Columna(BLRDC.ObtenerTodosPruebaUsuario(intUsu), "Cod_Rdc"));
    }

    [Fact]
    public void ActualizacionesDelFlujo()
    {
        int intRdc = Datos.Rdc(Datos.Usuario().UsuarioId).Cod_Rdc;
        BLRDC.ActualizarEstadoRDC(intRdc, 2);
        Assert.Equal(2, BLRDC.ObtenerUno(intRdc).Rows[0]["Est_Rdc"]);
        // Also sets the state to 3, which overrides the 2 set above.
        BLRDC.ActualizarMotivoRDC(intRdc, 3, "Aprobada");
        BLRDC.ActualizarDatosRDC(intRdc, 11, 12, 13, 14, 15, 16);
        // A first argument of 1 writes Eva_Tecnica and 2 writes Eva_Funcional. ActualizarPaseRDC
        // uses the same scheme for the QA and production columns.
        BLRDC.ActualizarEvaluacionRDC(1, intRdc, "Técnica");
        BLRDC.ActualizarEvaluacionRDC(2, intRdc, "Funcional");
        BLRDC.ActualizarPaseRDC(intRdc, 1, "CQA", "RQA");
        BLRDC.ActualizarPaseRDC(intRdc, 2, "CProd", "RProd");
        BLRDC.ActualizarAccionarTomarRDC(intRdc, "Pasar");
        BLRDC.ActualizarFechaEnvioQA(intRdc);
        var dr = BLRDC.ObtenerUno(intRdc).Rows[0];
        Assert.Equal(("Aprobada", 3, 11, 12, 13, 14, 15, 16), (dr["Motivo"], dr["Est_Rdc"], dr["Cod_AQA"], dr["Cod_CCNN"], dr["Cod_JP"], dr["Cod_JQA"], dr["Cod_Usu"], dr["Cod_Desa"]));
        Assert.Equal(("Técnica", "Funcional", "CQA", "RQA", "CProd", "RProd", "Pasar"), (dr["Eva_Tecnica"], dr["Eva_Funcional"], dr["Cambios_QA"], dr["Resultados_QA"], dr["Cambios_Prod"], dr["Resultados_Prod"], dr["Accion_Tomar"]));
        // Fec_EnvioQA takes the current time, checked to within a minute.
        Assert.InRange((DateTime)dr["Fec_EnvioQA"], DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        BLRDC.ActualizarPaseProduccion(intRdc, 6, Dia, "Fuera de horario");
        dr = BLRDC.ObtenerUno(intRdc).Rows[0];
        Assert.Equal((6, Dia, "Fuera de horario"), (dr["Est_Rdc"], dr["Fec_PaseProduccion"], dr["Considerar"]));
    }

    [Fact]
    public void AccionesPorPerfilYRangos()
    {
        var oQA = Datos.Usuario();
        var oUsuario = Datos.Usuario();
        var oBE = Datos.Rdc(oQA.UsuarioId, oQA.UsuarioId);
        // The fifth argument is 2 for oQA; ValidarAccionesRDC returns 1 while that holds.
        BLRDC.ActualizarAccionesRDCPorPerfil(oQA.UsuarioId, oBE.Cod_Rdc, "C1", "R1", 2, "ruta1");
        BLRDC.ActualizarAccionesRDCPorPerfil(oUsuario.UsuarioId, oBE.Cod_Rdc, "C2", "R2", 1, "ruta2");
        Assert.Equal(1, BLRDC.ValidarAccionesRDC(oBE.Cod_Rdc));
        // A second call for oQA replaces its row, as the Single read below shows. With both
        // entries at 1, validation returns 0.
        BLRDC.ActualizarAccionesRDCPorPerfil(oQA.UsuarioId, oBE.Cod_Rdc, "C3", "R3", 1, "ruta3");
        Assert.Equal(0, BLRDC.ValidarAccionesRDC(oBE.Cod_Rdc));
        var dr = BLRDC.ObtenerAccionesRDCPorPerfil(oQA.UsuarioId, oBE.Cod_Rdc).Rows.Cast<DataRow>().Single();
        Assert.Equal(("C3", "ruta3"), (dr["Cambios"], dr["Ruta_Observaciones"]));
        // oOtra covers Dia+3..Dia+8 for the same developer, overlapping oBE's Dia..Dia+5, so the
        // check gives 1. The RDC at Dia+20 doesn't overlap.
        var oOtra = Datos.Rdc(oQA.UsuarioId, oQA.UsuarioId, Dia.AddDays(3));
        Datos.Rdc(oQA.UsuarioId, oQA.UsuarioId, Dia.AddDays(20));
        Assert.Equal(1, BLRDC.ValidarRangosFechas(oBE.Cod_Rdc, Dia, Dia.AddDays(5)));
        BLRDC.ActualizarEstadoRDC(oOtra.Cod_Rdc, 7);
        // Once oOtra is in state 7 it no longer counts as an overlap.
        Assert.Equal(0, BLRDC.ValidarRangosFechas(oBE.Cod_Rdc, Dia, Dia.AddDays(5)));
        Datos.Rdc(oUsuario.UsuarioId);
        // Two overlapping RDCs of oUsuario with Cod_Desa 0 still give 0.
        Assert.Equal(0, BLRDC.ValidarRangosFechas(Datos.Rdc(oUsuario.UsuarioId).Cod_Rdc, Dia, Dia.AddDays(5)));
    }

    [Fact]
    public void ReportesYCorreos()
    {
        var oAQA = Datos.Usuario();
        var oUsu = Datos.Usuario();
        var oBE = Datos.Rdc(oUsu.UsuarioId);
        BLRDC.ActualizarDatosRDC(oBE.Cod_Rdc, oAQA.UsuarioId, 0, oUsu.UsuarioId, 0, oUsu.UsuarioId, 0);
        BLContenidoRDC.Nuevo(new BEContenidoRDC { Cod_Rdc = oBE.Cod_Rdc, Des_Cont = "Contenido" });
        var ds = BLRDC.RDCReporte(oBE.Cod_Rdc);
        // Three tables are expected: the header with the role names, the two detail lines, and the
        // one content line.
        Assert.Equal((3, oAQA.Nombres, oUsu.Nombres, 2, 1), (ds.Tables.Count, ds.Tables[0].Rows[0]["Nom_AQA"], ds.Tables[0].Rows[0]["Nom_JP"], ds.Tables[1].Rows.Count, ds.Tables[2].Rows.Count));
        // oUsu is both JP and Cod_Usu, yet its address is expected once, sorted together with the
        // AQA's.
        Assert.Equal(string.Join(",", new[] { oAQA.Email, oUsu.Email }.Order()), Datos.Columna(BLRDC.RDCMails(oBE.Cod_Rdc), "Email"));
        Assert.Equal("AQA,JP,USU", Datos.Columna(UsuarioBO.ObtenerUsuariosRDC(oBE.Cod_Rdc), "Rol"));
        BLRDC.ActualizarFechaEnvioQA(oBE.Cod_Rdc);
        Assert.Single(BLRDC.ReporteHistorialRDCxAnalistaQA(DateTime.Today, DateTime.Today, oAQA.UsuarioId).Tables[0].Rows);
        // The history report depends on the QA send date, so today matches and later days don't.
        Assert.Empty(BLRDC.ReporteHistorialRDCxAnalistaQA(DateTime.Today.AddDays(1), DateTime.Today.AddDays(9), oAQA.UsuarioId).Tables[0].Rows);
    }

    [Fact]
    public void LineasDeDetalle()
    {
        int intRdc = Datos.Rdc(Datos.Usuario().UsuarioId).Cod_Rdc;
        var oBE = new BEDetalleRdc { Cod_Rdc = intRdc, Nro_Det = 3, Des_Det = "Pruebas", Fec_Ini = Dia, Fec_Fin = Dia };
        BLDetalleRdc.Nuevo(oBE);
        oBE.Des_Det = "Pruebas integrales";
        BLDetalleRdc.Actualizar(oBE);
        Assert.Equal("Pruebas integrales", BLDetalleRdc.ObtenerUno(oBE).Rows[0]["Des_Det"]);
        // Nro_Det 3 follows the two lines from Datos.Rdc, giving three in all.
        Assert.Equal(3, BLDetalleRdc.ObtenerTodos().Select("Cod_Rdc = " + intRdc).Length);
        BLDetalleRdc.Borrar(oBE);
        Assert.Empty(BLDetalleRdc.ObtenerUno(oBE).Rows);
    }

    [Fact]
    public void Contenido()
    {
        int intUsu = Datos.Usuario().UsuarioId, intRdc = Datos.Rdc(intUsu).Cod_Rdc;
        var oBE = new BEContenidoRDC { Cod_Rdc = intRdc, Des_Cont = "Programa A" };
        BLContenidoRDC.Nuevo(oBE);
        BLContenidoRDC.Nuevo(new BEContenidoRDC { Cod_Rdc = intRdc, Des_Cont = "Programa B" });
        BLContenidoRDC.Auditoria(oBE.Cod_Cont, intUsu);
        Assert.Equal("Programa A,Programa B", Datos.Columna(BLContenidoRDC.ObtenerContenidoRDCPorCodRDC(intRdc), "Des_Cont"));
        // Only the audited line carries Usu_Aud, so the column joins as "intUsu,".
        Assert.Equal($"{intUsu},", Datos.Columna(BLRDC.ObtenerContenidoRDCPorCodRDC(intRdc), "Usu_Aud"));
    }

    [Fact]
    public void Reprogramacion()
    {
        int intUsu = Datos.Usuario().UsuarioId, intRdc = Datos.Rdc(intUsu).Cod_Rdc;
        // A future date offset by the RDC key keeps the report window below to this test's rows.
        DateTime dtRep = new DateTime(2100, 1, 1).AddDays(intRdc);
        // Uses the second seeded reprogramming motive.
        var drMotivo = BLReprogramacionRDC.ObtenerMotivosReprogramacion().Rows[1];
        var oBE = new BEReprogramacionRDC { Cod_Rdc = intRdc, Cod_Mot = (int)drMotivo["Cod_Mot"], Fec_Ini_Ant = Dia, Fec_Fin_Ant = Dia.AddDays(5), Fec_Ini_Nue = Dia.AddDays(7), Fec_Fin_Nue = Dia.AddDays(12), Fec_Rep = dtRep };
        BLReprogramacionRDC.Nuevo(oBE);
        // Inserted twice from one object; Cod_Rep then holds the later key, and the report counts
        // 2 for the motive.
        BLReprogramacionRDC.Nuevo(oBE);
        BLReprogramacionRDC.Auditoria(oBE.Cod_Rep, intUsu);
        Assert.Equal(2, BLReprogramacionRDC.ObtenerTodos(intRdc).Rows.Count);
        var dr = BLReprogramacionRDC.ObtenerUno(oBE.Cod_Rep).Rows[0];
        Assert.Equal((Dia.AddDays(7), intUsu), (dr["Fec_Ini_Nue"], dr["Usu_Aud"]));
        var drReporte = BLReprogramacionRDC.ReporteReprogramacionRDC(dtRep, dtRep.AddHours(1)).Tables[0].Rows.Cast<DataRow>().Single();
        Assert.Equal((drMotivo["Des_Mot"], 2), (drReporte["Des_Mot"], drReporte["Cantidad"]));
    }
}
