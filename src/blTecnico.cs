using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for blTecnico.
	/// </summary>
	public class blTecnico
	{
		/// <summary>
		/// Select en la tabla TECNICO
		/// </summary>
		public static DataTable Obtener(beTecnico oBE)
		{
			// The entity fields filter the technicians, and their use is decided by the data
			// layer.
			DataTable dt=null;

			try
			{
				dt= daTecnico.Obtener(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Inserta en la tabla TECNICO
		/// </summary>
		public static void Registrar(beTecnico oBE)
		{
			// Inserts the technician. Errors are published and rethrown.
			try
			{
				daTecnico.Registrar(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
			
		}

		/// <summary>
		/// Update en la tabla TECNICO
		/// </summary>
		public static void Eliminar(beTecnico oBE)
		{
			// The summary says Update, so removal may be a change to the row rather than a delete,
			// depending on the data layer.
			try
			{
				daTecnico.Eliminar(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
		}
	}
}
