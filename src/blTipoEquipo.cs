using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for blTipoEquipo.
	/// </summary>
	public class blTipoEquipo
	{
		/// <summary>
		/// Select en la tabla TIPO_EQUIPO
		/// </summary>
		public static DataTable Obtener(int intIDTipoEquipo)
		{
			// Lookup by equipment type code, passed unchanged. Errors are published and rethrown.
			DataTable dt=null;

			try
			{
				dt= daTipoEquipo.Obtener(intIDTipoEquipo);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}



	}
}
