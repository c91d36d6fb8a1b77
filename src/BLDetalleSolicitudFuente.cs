using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;


namespace BL
{
	/// <summary>
	/// Summary description for BLDetalleSolicitudFuente.
	/// </summary>
	public class BLDetalleSolicitudFuente
	{
		/// <summary>
		/// Insert en la tabla DETALLE_SOLICITUD_FUENTE
		/// </summary>
		public static void Nuevo(BEDetalleSolicitudFuente oBE)
		{			
			// Adds one detail line. Failures are published and rethrown, and are not swallowed.
			try
			{
				DADetalleSolicitudFuente.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		
		/// <summary>
		/// Update en la tabla DETALLE_SOLICITUD_FUENTE 
		/// </summary>
		public static void Actualizar(BEDetalleSolicitudFuente oBE)
		{			
			try
			{
				DADetalleSolicitudFuente.Update(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Actualiza la respuesta del solicitado por Producción en la tabla DETALLE_SOLICITUD_FUENTE 
		/// </summary>
		public static void ActualizaRptaSolicitudFuente(int intCod_SolFue, int intCod_Fue, int intEst_FueSol, string strObs_Fue)
		{			
			// Stores the production reply for one source of a request. The state and the
			// observation are written together in one call.
			try
			{
				DADetalleSolicitudFuente.ActualizaRptaSolicitudFuente(intCod_SolFue,intCod_Fue,intEst_FueSol,strObs_Fue);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		/// <summary>
		/// Delete en la tabla DETALLE_SOLICITUD_FUENTE 
		/// </summary>
		public static void Borrar(BEDetalleSolicitudFuente oBE)
		{			
			// Removes the detail line identified by the entity. Which fields form the key is
			// decided by the data layer.
			try
			{
				DADetalleSolicitudFuente.Delete(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Select en la tabla DETALLE_SOLICITUD_FUENTE
		/// </summary>
		public static DataTable ObtenerTodos()
		{
			DataTable dt=null;

			try
			{
				dt= DADetalleSolicitudFuente.ObtenerTodos();
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}
		

		/// <summary>
		/// Select en la tabla DETALLE_SOLICITUD_FUENTE
		/// </summary>
		public static DataTable ObtenerUno(BEDetalleSolicitudFuente oBE)
		{
			DataTable dt=null;

			try
			{
				dt= DADetalleSolicitudFuente.ObtenerUno(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

	}
}
