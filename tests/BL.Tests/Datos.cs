using System;
using BE;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BL.Tests
{
    /// <summary>
    /// Rows the tests build on, each with unique names so that tests don't see each other's data.
    /// </summary>
    static class Datos
    {
        public static string Unico(string strPrefijo) => strPrefijo + Guid.NewGuid().ToString("N")[..8];

        public static Perfil Perfil(string strNombre = "Perfil ")
        {
            var oPerfil = new Perfil { Nombre = Unico(strNombre) };
            PerfilBO.InsertarPerfil(oPerfil);
            return oPerfil;
        }

        public static Usuario Usuario(Perfil oPerfil = null)
        {
            var oUsuario = new Usuario { Login = Unico("u"), Password = "clave", Nombres = Unico("Nombre "), Email = "a@b.pe", PerfilId = (oPerfil ?? Perfil()).PerfilId };
            UsuarioBO.InsertarUsuario(oUsuario);
            return oUsuario;
        }

        public static BESolicitud Solicitud(int intCodUsu, int intEstado = 1)
        {
            var oBE = new BESolicitud { Nom_Sol = Unico("Solicitud "), Fec_Sol = DateTime.Today, Cod_Usu = intCodUsu, Est_Sol = intEstado };
            BLSolicitud.Nuevo(oBE);
            return oBE;
        }
    }
}
