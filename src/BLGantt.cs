/*
 * Passes Gantt inserts, audit updates and lookups to DAGantt with their arguments unchanged;
 * failures are published and rethrown as ManagerBusinessException by BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for BLGantt.
	/// </summary>
	public class BLGantt
	{
		/// <summary>
		/// Insert en la tabla GANTT
		/// </summary>
		public static void Nuevo(BEGantt oBE)
		{			
			try
			{
				DAGantt.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		/// <summary>
		/// Update en la tabla GANTT
		/// </summary>
		public static void Auditoria(int Cod_Gant, int Usuario)
		{			
			try
			{
				DAGantt.Auditoria(Cod_Gant, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Takes the same single code as ObtenerUno but calls DAGantt.ObtenerTodos instead, so how
		/// the two lookups differ depends on the data layer.
		/// </summary>
		public static DataTable ObtenerTodos(int intCodGantt)
		{
			DataTable dt=null;

			try
			{
				dt= DAGantt.ObtenerTodos(intCodGantt);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataTable ObtenerUno(int intCodGantt)
		{
			DataTable dt=null;

			try
			{
				dt= DAGantt.ObtenerUno(intCodGantt);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

	}
}
