/*
 * Exercises the request (solicitud) workflow together with its capacity and Gantt rows against the
 * database. Each test creates its own user and request through Datos, changes them through
 * `BLSolicitud`, `BLCapacity` and `BLGantt`, and reads them back to check the stored columns. The
 * `Nuevo` calls write the new key back onto the passed object, and later calls use that key.
 */
using System;
using System.Data;
using System.Linq;
using BE;
using Xunit;

namespace BL.Tests;

public class SolicitudTests
{

    [Fact]
    public void RegistrarYPresentar()
    {
        var oUsuario = Datos.Usuario();
        var oBE = Datos.Solicitud(oUsuario.UsuarioId);
        BLSolicitud.ActualizarJPSolicitud(oBE.Cod_Sol, oUsuario.UsuarioId);
        BLSolicitud.Auditoria(oBE.Cod_Sol, oUsuario.UsuarioId);
        var drSolicitud = BLSolicitud.ObtenerUno(oBE.Cod_Sol).Rows[0];
        // Usu_Aud holds the user passed to Auditoria.
        Assert.Equal((oBE.Nom_Sol, oUsuario.UsuarioId), (drSolicitud["Nom_Sol"], drSolicitud["Usu_Aud"]));
        var drPresentar = BLSolicitud.ObtenerPresentarSolicitud(oBE.Cod_Sol).Rows[0];
        Assert.Equal((oUsuario.Nombres, oUsuario.Nombres, DBNull.Value), (drPresentar["Nom_Usu"], drPresentar["Nom_JP"], drPresentar["Nom_Desa"]));
    }

    [Fact]
    public void ListarPorSolicitanteYEstado()
    {
        int intUsu = Datos.Usuario().UsuarioId;
        var oPrimera = Datos.Solicitud(intUsu, 1);
        Datos.Solicitud(intUsu, 2);
        BLCapacity.Nuevo(new BECapacity { Cod_Sol = oPrimera.Cod_Sol, Horas = 6, Fec_Ini = Datos.Dia, Fec_Fin = Datos.Dia });
        BLCapacity.Nuevo(new BECapacity { Cod_Sol = oPrimera.Cod_Sol, Horas = 4.5m, Fec_Ini = Datos.Dia, Fec_Fin = Datos.Dia });
        BLGantt.Nuevo(new BEGantt { Cod_Sol = oPrimera.Cod_Sol, Fec_Ini = Datos.Dia, Fec_Fin = Datos.Dia.AddDays(3) });
        BLGantt.Nuevo(new BEGantt { Cod_Sol = oPrimera.Cod_Sol, Fec_Ini = Datos.Dia.AddDays(-1), Fec_Fin = Datos.Dia });
        // State filter 0 returns requests in any state, so both requests come back, while filter 1
        // in the next line keeps only the first.
        Assert.Equal(2, BLSolicitud.ObtenerTodos(intUsu, 0).Rows.Count);
        Assert.Equal(oPrimera.Cod_Sol.ToString(), Datos.Columna(BLSolicitud.ObtenerTodos(intUsu, 1), "Cod_Sol"));
        // The first request's capacity hours are summed (6 + 4.5 = 10.50), and the second request,
        // which has no capacity rows, shows 0.
        Assert.Equal("10.50,0", Datos.Columna(BLSolicitud.ObtenerTodosconCapacity(intUsu, 0), "Horas"));
        var drGantt = BLSolicitud.ObtenerTodosConGantt(intUsu, 1).Rows.Cast<DataRow>().Single();
        // The two Gantt rows merge into one span: the earliest start (Dia-1) and the latest end
        // (Dia+3).
        Assert.Equal((Datos.Dia.AddDays(-1), Datos.Dia.AddDays(3)), (drGantt["Fec_Ini"], drGantt["Fec_Fin"]));
    }

    [Fact]
    public void AvanzarSolicitud()
    {
        var oBE = Datos.Solicitud(Datos.Usuario().UsuarioId);
        BLSolicitud.ActualizarEstadoSolicitud(oBE.Cod_Sol, 2);
        Assert.Equal(2, BLSolicitud.ObtenerUno(oBE.Cod_Sol).Rows[0]["Est_Sol"]);
        BLSolicitud.ActualizarMotivoSolicitud(oBE.Cod_Sol, 3, "Observada");
        BLSolicitud.ActualizarJPSolicitud(oBE.Cod_Sol, 7);
        oBE.Tie_Desa = 40;
        BLSolicitud.ActualizarTiempoDesarrollo(oBE);
        BLSolicitud.ActualizarTiempoDesarrollo(oBE.Cod_Sol, 4, "Specs", 8);
        var dr = BLSolicitud.ObtenerUno(oBE.Cod_Sol).Rows[0];
        Assert.Equal(("Observada", 7, 40m, 4, "Specs", 8), (dr["Motivo"], dr["Cod_JP"], dr["Tie_Desa"], dr["Est_Sol"], dr["Espec_Tecnicas"], dr["Cod_Desa"]));
        // Assigns the QA lead (9) and moves the request to state 5.
        BLSolicitud.ActualizarTiempoQA(oBE.Cod_Sol, 9, 5);
        dr = BLSolicitud.ObtenerUno(oBE.Cod_Sol).Rows[0];
        Assert.Equal((9, 5), (dr["Cod_JQA"], dr["Est_Sol"]));
    }

    [Fact]
    public void Capacity()
    {
        int intRecurso = Datos.Usuario().UsuarioId, intSol = Datos.Solicitud(intRecurso).Cod_Sol;
        var oBE = new BECapacity { Cod_Sol = intSol, Cod_Usu = intRecurso, Horas = 8, Fec_Ini = Datos.Dia, Fec_Fin = Datos.Dia };
        BLCapacity.Nuevo(oBE);
        BLCapacity.Nuevo(new BECapacity { Cod_Sol = intSol, Cod_Usu = 0, Horas = 2, Fec_Ini = Datos.Dia, Fec_Fin = Datos.Dia });
        BLCapacity.Auditoria(oBE.Cod_Capacity, intRecurso);
        Assert.Equal(oBE.Cod_Capacity.ToString(), Datos.Columna(BLCapacity.ObtenerTodos(intRecurso), "Cod_Capacity"));
        var dr = BLCapacity.ObtenerUno(oBE.Cod_Capacity).Rows[0];
        Assert.Equal((8m, intRecurso), (dr["Horas"], dr["Usu_Aud"]));
        Assert.Equal(2, BLCapacity.ObtenerCapacityXSolicitudID(intSol).Rows.Count);
    }

    [Fact]
    public void Gantt()
    {
        int intUsu = Datos.Usuario().UsuarioId, intSol = Datos.Solicitud(intUsu).Cod_Sol;
        var oPruebas = new BEGantt { Cod_Sol = intSol, Actividad = "Pruebas", Fec_Ini = Datos.Dia.AddDays(5), Fec_Fin = Datos.Dia.AddDays(9), Cod_Usu = intUsu };
        BLGantt.Nuevo(oPruebas);
        BLGantt.Nuevo(new BEGantt { Cod_Sol = intSol, Actividad = "Análisis", Fec_Ini = Datos.Dia, Fec_Fin = Datos.Dia.AddDays(4), Cod_Usu = intUsu });
        BLGantt.Auditoria(oPruebas.Cod_Gant, intUsu);
        // Rows come back ordered by start date, so "Análisis", inserted second but starting
        // earlier, comes first.
        Assert.Equal("Análisis,Pruebas", Datos.Columna(BLGantt.ObtenerTodos(intSol), "Actividad"));
        var dr = BLGantt.ObtenerUno(oPruebas.Cod_Gant).Rows[0];
        Assert.Equal(("Pruebas", intUsu), (dr["Actividad"], dr["Usu_Aud"]));
    }
}
