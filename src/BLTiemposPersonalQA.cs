using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;


namespace BL
{
	/// <summary>
	/// Summary description for BLTiemposPersonalQA.
	/// </summary>
	public class BLTiemposPersonalQA
	{
		/// <summary>
		/// Insert en la tabla TAREA_QA_EFECTIVA
		/// </summary>
		public static int Nuevo(BETiemposPersonalQA oBE)
		{	
			// The 0 default is never returned on failure because Publish throws. Callers get the
			// data layer's return value.
			int intRetorno=0;
			try
			{
				intRetorno = DATiemposPersonalQA.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
			return intRetorno;
		}

		/// <summary>
		/// Records the given user against the task with this code.
		/// </summary>
		public static void Auditoria(int Cod_Tarea, int Usuario)
		{			
			try
			{
				DATiemposPersonalQA.Auditoria(Cod_Tarea, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		
		/// <summary>
		/// Delete en la tabla TAREA_QA_EFECTIVA
		/// </summary>
		public static int Borrar(BETiemposPersonalQA oBE)
		{	
			int intRetorno=0;
			try
			{
				intRetorno = DATiemposPersonalQA.Delete(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
			return intRetorno;
		}


		/// <summary>
		/// Select en la tabla TAREA_QA_EFECTIVA
		/// </summary>
		public static DataTable ObtenerTodos(BETiemposPersonalQA oBE)
		{
			DataTable dt=null;

			try
			{
				dt= DATiemposPersonalQA.ObtenerTodos(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

	}
}
