using System;
using System.Data;
using BE;
using BL;

// A caller of the library: a new profile and user, a sign-in (first with a wrong password) and the profile's main menu.
string strSufijo = DateTime.Now.ToString("yyyyMMddHHmmss");
var oPerfil = new Perfil { Nombre = "Jefe de Proyecto " + strSufijo };
PerfilBO.InsertarPerfil(oPerfil);
UsuarioBO.InsertarUsuario(new Usuario { Login = "jperez" + strSufijo, Password = "secreto", Nombres = "Juan Pérez", Email = "jperez@empresa.pe", PerfilId = oPerfil.PerfilId });

Console.WriteLine("Wrong password: " + (UsuarioBO.ValidarUsuario("jperez" + strSufijo, "otra") == null ? "refused" : "accepted"));
Usuario oSesion = UsuarioBO.ValidarUsuario("jperez" + strSufijo, "secreto");
Console.WriteLine("Signed in: " + oSesion.Nombres + " (" + oSesion.PerfilNombre + ")");

DataRow drMenu = PerfilBO.ObtenerMenuDisponibleXPerfilId(oSesion.PerfilId).Select("PadreId is null")[0];
PerfilBO.InsertarPerfilUsuario(oSesion.PerfilId, (Guid)drMenu["MenuId"]);
foreach (DataRow dr in PerfilBO.ObtenerMenuPrincipal(oSesion.PerfilId).Rows) Console.WriteLine("Main menu: " + dr["Nombre"]);
