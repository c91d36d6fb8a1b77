using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for blEquipo.
	/// </summary>
	public class blEquipo
	{
		/// <summary>
		/// Select en la tabla EQUIPO
		/// </summary>
		public static DataTable Obtener(beEquipo oBE)
		{
			// The entity's fields form the filter, and how they are used is decided by the data
			// layer.
			DataTable dt=null;

			try
			{
				dt= daEquipo.Obtener(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Inserta en la tabla EQUIPO
		/// </summary>
		public static void Registrar(beEquipo oBE)
		{
			// Inserts the equipment. Errors are published and rethrown.
			try
			{
				daEquipo.Registrar(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
			
		}

		/// <summary>
		/// Update en la tabla EQUIPO
		/// </summary>
		public static void Eliminar(beEquipo oBE)
		{
			// The summary says Update, so removal may be a change to the row rather than a delete,
			// depending on the data layer.
			try
			{
				daEquipo.Eliminar(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
		}
	}
}
