/*
 * Builders that the business-layer tests share. Each one inserts a fresh record through the BL
 * classes, with names made distinct by a random suffix, and returns the entity so its key can be
 * reused. Because of this, tests can share one database without matching each other's rows.
 * Parallel execution is disabled for the assembly, so tests run one at a time.
 */
using System;
using System.Data;
using System.Linq;
using BE;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BL.Tests;

static class Datos
{
    /// <summary>
    /// Fixed reference date. Detail lines and expected dates in the assertions are computed from
    /// it.
    /// </summary>
    public static readonly DateTime Dia = new DateTime(2030, 3, 4);

    /// <summary>
    /// The column's values in row order, joined by commas.
    /// </summary>
    public static string Columna(DataTable dt, string strColumna) => string.Join(",", dt.Rows.Cast<DataRow>().Select(dr => dr[strColumna]));

    /// <summary>
    /// Appends the first eight hex digits of a new GUID, so "Perfil " becomes "Perfil " followed by
    /// eight random hex characters.
    /// </summary>
    public static string Unico(string strPrefijo) => strPrefijo + Guid.NewGuid().ToString("N")[..8];

    public static Perfil Perfil(string strNombre = "Perfil ")
    {
        var oPerfil = new Perfil { Nombre = Unico(strNombre) };
        PerfilBO.InsertarPerfil(oPerfil);
        return oPerfil;
    }

    public static Usuario Usuario(Perfil oPerfil = null)
    {
        string strLogin = Unico("u");
        // The login doubles as the email's local part. A new profile is created when none is
        // passed.
        var oUsuario = new Usuario { Login = strLogin, Password = "clave", Nombres = Unico("Nombre "), Email = strLogin + "@empresa.pe", PerfilId = (oPerfil ?? Perfil()).PerfilId };
        UsuarioBO.InsertarUsuario(oUsuario);
        return oUsuario;
    }

    public static BESolicitud Solicitud(int intCodUsu, int intEstado = 1)
    {
        var oBE = new BESolicitud { Nom_Sol = Unico("Solicitud "), Fec_Sol = DateTime.Today, Cod_Usu = intCodUsu, Est_Sol = intEstado };
        BLSolicitud.Nuevo(oBE);
        return oBE;
    }

    /// <summary>
    /// An RDC of a new request, from dtIni to five days later, with two detail lines.
    /// </summary>
    public static BERDC Rdc(int intCodUsu, int intCodDesa = 0, DateTime? dtIni = null)
    {
        var dt = new DataTable();
        dt.Columns.Add("Des_Det");
        dt.Columns.Add("Fec_Ini", typeof(DateTime));
        dt.Columns.Add("Fec_Fin", typeof(DateTime));
        dt.Rows.Add("Análisis", Dia, Dia.AddDays(1));
        dt.Rows.Add("Construcción", Dia.AddDays(2), Dia.AddDays(5));
        // Fec_Fin is always five days after Fec_Ini. The detail lines stay fixed at Dia through
        // Dia+5 whatever dtIni is.
        var oBE = new BERDC { Cod_Sol = Solicitud(intCodUsu).Cod_Sol, Tit_Rdc = Unico("RDC "), Fec_Rdc = Dia, Cod_Usu = intCodUsu, Cod_Desa = intCodDesa, Fec_Ini = dtIni ?? Dia, Fec_Fin = (dtIni ?? Dia).AddDays(5) };
        // The header and both detail rows are handed over in one call; RDCTests expects the lines
        // back numbered 1,2.
        BLRDC.IngresoRDC(oBE, dt);
        return oBE;
    }
}
