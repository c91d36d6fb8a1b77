using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for blModelo.
	/// </summary>
	public class blModelo
	{
		/// <summary>
		/// Select en la tabla MODELO
		/// </summary>
		public static DataTable Obtener(beModelo oBE)
		{
			// Filters models by the given entity. Errors are published and rethrown.
			DataTable dt=null;

			try
			{
				dt= daModelo.Obtener(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

	}
}
