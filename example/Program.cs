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

// The signed-in user registers a request and a change request with two detail lines, and sends it to QA.
var oSolicitud = new BESolicitud { Nom_Sol = "Reporte de ventas", Fec_Sol = DateTime.Now, Cod_Usu = oSesion.UsuarioId, Est_Sol = 1 };
BLSolicitud.Nuevo(oSolicitud);
var dtDetalle = new DataTable();
dtDetalle.Columns.Add("Des_Det");
dtDetalle.Columns.Add("Fec_Ini", typeof(DateTime));
dtDetalle.Columns.Add("Fec_Fin", typeof(DateTime));
dtDetalle.Rows.Add("Análisis", DateTime.Today, DateTime.Today.AddDays(2));
dtDetalle.Rows.Add("Construcción", DateTime.Today.AddDays(3), DateTime.Today.AddDays(8));
var oRdc = new BERDC { Cod_Sol = oSolicitud.Cod_Sol, Tit_Rdc = "Nuevo reporte de ventas", Fec_Rdc = DateTime.Now, Cod_Usu = oSesion.UsuarioId, Fec_Ini = DateTime.Today, Fec_Fin = DateTime.Today.AddDays(8) };
BLRDC.IngresoRDC(oRdc, dtDetalle);
BLRDC.ActualizarFechaEnvioQA(oRdc.Cod_Rdc);
foreach (DataRow dr in BLRDC.ObtenerTodosLogueados(oSesion.UsuarioId, 0).Rows)
    Console.WriteLine("RDC " + dr["Cod_Rdc"] + ": " + dr["Tit_Rdc"] + ", state " + dr["Est_Rdc"] + ", sent to QA " + dr["Fec_EnvioQA"]);
