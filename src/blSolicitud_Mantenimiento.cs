using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for blSolicitud_Mantenimiento.
	/// </summary>
	public class blSolicitud_Mantenimiento
	{
		/// <summary>
		/// Select en la tabla SOLICITUD_MANTENIMIENTO
		/// </summary>
		public static DataTable Obtener(beSolicitud_Mantenimiento oBE)
		{
			// Maintenance requests filtered by the given entity. Errors are published and
			// rethrown.
			DataTable dt=null;

			try
			{
				dt= daSolicitud_Mantenimiento.Obtener(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Inserta en la tabla SOLICITUD_MANTENIMIENTO
		/// </summary>
		public static void Registrar(beSolicitud_Mantenimiento oBE)
		{
			// Inserts the maintenance request. Errors are published and rethrown.
			try
			{
				daSolicitud_Mantenimiento.Registrar(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
			
		}

		/// <summary>
		/// Update en la tabla SOLICITUD_MANTENIMIENTO
		/// </summary>
		public static void Eliminar(beSolicitud_Mantenimiento oBE)
		{
			// The summary says Update, so removal may be a change to the row rather than a delete,
			// depending on the data layer.
			try
			{
				daSolicitud_Mantenimiento.Eliminar(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
		}
	}
}
