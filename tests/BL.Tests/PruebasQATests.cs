/*
 * Covers the QA stage of an RDC: test plans with phased activities, checklists, observation
 * masters with test cases, observation reports and their detail, certificates, and QA staff time.
 * Each test starts from a new user and RDC from UsuarioYRdc. It creates records and calls
 * Auditoria to stamp Usu_Aud. It then reads them back through the list, single-row and report
 * queries.
 */
using System;
using System.Data;
using System.Linq;
using BE;
using Xunit;

namespace BL.Tests;

public class PruebasQATests
{
    static readonly DateTime Dia = Datos.Dia;

    /// <summary>
    /// Creates a user, then an RDC owned by that user, and returns both keys.
    /// </summary>
    static (int usu, int rdc) UsuarioYRdc()
    {
        int usu = Datos.Usuario().UsuarioId;
        return (usu, Datos.Rdc(usu).Cod_Rdc);
    }

    [Fact]
    public void PlanesDePrueba()
    {
        var (usu, rdc) = UsuarioYRdc();
        int plan = BLPlanPrueba.Nuevo(new BEPlanPrueba { Cod_Rdc = rdc, Des_Plan = "Plan", Fec_Plan = Dia });
        BLPlanPrueba.Auditoria(plan, usu);
        Assert.Equal(plan.ToString(), Datos.Columna(BLPlanPrueba.ObtenerTodos(rdc), "Cod_Plan"));
        Assert.Equal(usu, BLPlanPrueba.ObtenerUnoPlanPrueba(plan).Rows[0]["Usu_Aud"]);
        // Activities are inserted out of date order; the read below expects them sorted by start,
        // A0,A3,A7.
        foreach (var (fase, ini, fin) in new[] { (1, 3, 6), (2, 7, 9), (1, 0, 2) })
            BLDetallePlanPrueba.Nuevo(new BEDetallePlanPrueba { Cod_Plan = plan, Fase = fase, Actividad = "A" + ini, Fec_Ini = Dia.AddDays(ini), Fec_Fin = Dia.AddDays(fin) });
        Assert.Equal("A0,A3,A7", Datos.Columna(BLDetallePlanPrueba.ObtenerDetallePlanPrueba(plan), "Actividad"));
        // For phase 1 the span runs from the earliest start, Dia for A0, to the latest end, Dia+6
        // for A3. A7 belongs to phase 2 and is ignored.
        var dr = BLPlanPrueba.ObtenerFechasMaximas(plan, 1).Tables[0].Rows[0];
        Assert.Equal((Dia, Dia.AddDays(6)), (dr["Fec_Ini"], dr["Fec_Fin"]));
    }

    [Fact]
    public void Checklists()
    {
        var (usu, rdc) = UsuarioYRdc();
        // Created first but dated later than primero.
        int ultimo = BLChecklistPrueba.Nuevo(new BEChecklistPrueba { Cod_Rdc = rdc, Fec_Check = Dia.AddDays(1) });
        int primero = BLChecklistPrueba.Nuevo(new BEChecklistPrueba { Cod_Rdc = rdc, Fec_Check = Dia, Observacion = "Primero" });
        BLChecklistPrueba.Auditoria(primero, usu);
        Assert.Equal(2, BLChecklistPrueba.ObtenerTodos(rdc).Rows.Count);
        var dr = BLChecklistPrueba.ObtenerUnoChecklistPrueba(primero).Rows[0];
        Assert.Equal(("Primero", usu), (dr["Observacion"], dr["Usu_Aud"]));
        // The by-RDC lookup is expected to return ultimo, the later Fec_Check, even though it was
        // inserted first.
        Assert.Equal(ultimo, BLChecklistPrueba.ObtenerUnoChecklistPruebaXCodRDC(rdc).Rows[0]["Nro_Check"]);
        BLDetalleChecklistPrueba.Nuevo(new BEDetalleChecklistPrueba { Nro_Check = ultimo, Item = 2, Descripcion = "Manual", Cumple = false });
        BLDetalleChecklistPrueba.Nuevo(new BEDetalleChecklistPrueba { Nro_Check = ultimo, Item = 1, Descripcion = "Fuentes", Cumple = true });
        // Items inserted as 2 then 1 are expected back in item order, so Cumple reads True,False.
        Assert.Equal("True,False", Datos.Columna(BLDetalleChecklistPrueba.ObtenerDetalleChecklistPrueba(ultimo), "Cumple"));
    }

    [Fact]
    public void ObservacionesYCasos()
    {
        var (usu, rdc) = UsuarioYRdc();
        int obs = BLMaestroObservacion.Nuevo(new BEMaestroObservacion { Cod_Rdc = rdc, Des_Obs = "Pantalla", Fec_Obs = Dia });
        BLMaestroObservacion.Auditoria(obs, usu);
        Assert.Equal(usu.ToString(), Datos.Columna(BLMaestroObservacion.ObtenerTodos(obs), "Usu_Aud"));
        int caso = BLMaestroCasoPrueba.Nuevo(new BEMaestroCasoPrueba { Nro_Obs = obs, Des_Caso = "Ingreso", Resultado_Esperado = "Grabado" });
        BLMaestroCasoPrueba.Nuevo(new BEMaestroCasoPrueba { Nro_Obs = obs, Des_Caso = "Salida" });
        BLMaestroCasoPrueba.Auditoria(caso, usu);
        var dt = BLMaestroCasoPrueba.ObtenerTodos(obs);
        // Only the first case was audited, so the second Usu_Aud is empty and the column joins as
        // "usu,".
        Assert.Equal(("Ingreso,Salida", $"{usu},"), (Datos.Columna(dt, "Des_Caso"), Datos.Columna(dt, "Usu_Aud")));
    }

    [Fact]
    public void InformesDeObservacion()
    {
        var (usu, rdc) = UsuarioYRdc();
        int primero = BLObservacion.Nuevo(new BEObservacion { Cod_Rdc = rdc, Modulo = rdc, Motivo = "Datos", Fec_InfObs = Dia });
        // Together with primero, two "Datos" reports fall in Dia..Dia+1 and one "Diseño". The
        // "Diseño" at Dia+30 falls outside that window.
        foreach (var (motivo, dias) in new[] { ("Datos", 1), ("Diseño", 1), ("Diseño", 30) })
            BLObservacion.Nuevo(new BEObservacion { Cod_Rdc = rdc, Modulo = rdc, Motivo = motivo, Fec_InfObs = Dia.AddDays(dias) });
        BLObservacion.Auditoria(primero, usu);
        Assert.Equal(4, BLObservacion.ObtenerTodos(rdc).Rows.Count);
        Assert.Equal(usu, BLObservacion.ObtenerUnoObservacion(primero).Rows[0]["Usu_Aud"]);
        // The latest report, at Dia+30, is expected as the first row.
        Assert.Equal(Dia.AddDays(30), BLObservacion.ObtenerUnoObservacionXCodRDC(rdc).Rows[0]["Fec_InfObs"]);
        var dt = BLObservacion.ReporteMotivoDevoluciones(Dia, Dia.AddDays(1), rdc).Tables[0];
        Assert.Equal(("Datos,Diseño", "2,1"), (Datos.Columna(dt, "Motivo"), Datos.Columna(dt, "Cantidad")));
    }

    [Fact]
    public void DetalleDeObservacion()
    {
        var oDesa = Datos.Usuario();
        int inf = BLObservacion.Nuevo(new BEObservacion { Cod_Rdc = Datos.Rdc(oDesa.UsuarioId).Cod_Rdc, Fec_InfObs = Dia });
        var oBE = new BEDetalleObservacion { Cod_InfObs = inf, Des_Obs = "Error", Cod_Desa = oDesa.UsuarioId, Fec_Det = Dia };
        BLDetalleObservacion.Nuevo(oBE);
        // The same object is inserted twice; the expected ",Corregido" shows that Nro_Caso then
        // names the second row.
        BLDetalleObservacion.Nuevo(oBE);
        BLDetalleObservacion.ActualizarReplica(oBE.Nro_Caso, "Corregido");
        Assert.Equal(",Corregido", Datos.Columna(BLDetalleObservacion.ObtenerTodos(inf), "Replica"));
        Assert.Equal("Error", BLDetalleObservacion.ObtenerDatosDetalleObservacion(oBE.Nro_Caso).Rows[0]["Des_Obs"]);
        var dr = BLDetalleObservacion.ReporteDevolucionesxProgramador(Dia, Dia, oDesa.UsuarioId).Tables[0].Rows.Cast<DataRow>().Single();
        // Both lines belong to the developer on Dia, so the report counts 2.
        Assert.Equal((oDesa.Nombres, 2), (dr["Nombres"], dr["Cantidad"]));
    }

    [Fact]
    public void Certificados()
    {
        var (usu, rdc) = UsuarioYRdc();
        // Sends the RDC to QA today. The certificate is dated three days later, so the report's
        // Dias is expected to be 3.
        BLRDC.ActualizarFechaEnvioQA(rdc);
        var oBE = new BECertificadoPrueba { Cod_Rdc = rdc, Resultado = "Conforme", Fec_Certi = DateTime.Today.AddDays(3) };
        BLCertificadoPrueba.Nuevo(oBE);
        BLCertificadoPrueba.Auditoria(oBE.Cod_Certi, usu);
        Assert.Equal(oBE.Cod_Certi.ToString(), Datos.Columna(BLCertificadoPrueba.ObtenerTodos(rdc), "Cod_Certi"));
        var dr = BLCertificadoPrueba.ObtenerUno(oBE.Cod_Certi).Rows[0];
        Assert.Equal(("Conforme", usu), (dr["Resultado"], dr["Usu_Aud"]));
        var dt = BLCertificadoPrueba.ReporteDiasAtencionQA(DateTime.Today.AddDays(3), DateTime.Today.AddDays(3)).Tables[0];
        Assert.Equal(3, dt.Select("Cod_Certi = " + oBE.Cod_Certi).Single()["Dias"]);
    }

    [Fact]
    public void TiemposPersonalQA()
    {
        var (usu, rdc) = UsuarioYRdc();
        var oBE = new BETiemposPersonalQA { Cod_Usu = usu, Cod_Rdc = rdc, Fecha = Dia, Horas = 2.5m, Des_Tarea = "Pruebas" };
        oBE.Cod_Tarea = BLTiemposPersonalQA.Nuevo(oBE);
        // A second task for the same user on another RDC, so filtering by user alone gives two
        // rows.
        BLTiemposPersonalQA.Nuevo(new BETiemposPersonalQA { Cod_Usu = usu, Cod_Rdc = Datos.Rdc(usu).Cod_Rdc, Fecha = Dia });
        BLTiemposPersonalQA.Auditoria(oBE.Cod_Tarea, usu);
        var dt = BLTiemposPersonalQA.ObtenerTodos(oBE);
        // Horas 2.5 is expected to read back as "2.50", so the column keeps two decimals.
        Assert.Equal(("2.50", usu.ToString()), (Datos.Columna(dt, "Horas"), Datos.Columna(dt, "Usu_Aud")));
        Assert.Equal(2, BLTiemposPersonalQA.ObtenerTodos(new BETiemposPersonalQA { Cod_Usu = usu }).Rows.Count);
        // Borrar is expected to report 1 for the single task removed.
        Assert.Equal(1, BLTiemposPersonalQA.Borrar(oBE));
    }
}
