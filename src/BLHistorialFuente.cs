/*
 * Only Nuevo works on history: it inserts through DAHistorialFuente and returns the integer that
 * Insert yields. Every other method forwards to DASolicitudFuente, which covers deleting source
 * requests, updating their route and state, and looking them up. Exceptions are published and
 * rethrown by BusinessLogicBase.Publish, so the zero and null defaults are never returned from a
 * failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;


namespace BL
{
	/// <summary>
	/// Summary description for BLHistorialFuente.
	/// </summary>
	public class BLHistorialFuente
	{
		public static int Nuevo(BEHistorialFuente oBE)
		{
			// Zero comes back only if DAHistorialFuente.Insert itself returns zero; a failed
			// insert ends in the exception thrown by Publish instead.
			int intCod_His=0;
			try
			{
				intCod_His = DAHistorialFuente.Insert(oBE);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
			return intCod_His;
		}



		/// <summary>
		/// Delete en la tabla SOLICITUD 
		/// </summary>
		public static void Borrar(BESolicitudFuente oBE)
		{			
			try
			{
				DASolicitudFuente.Delete(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Update en la tabla SOLICITUD 
		/// </summary>
		public static void Actualiza_RutSolFue(int Cod_SolFue, int Cod_Sol, string Rut_SolFue)
		{			
			try
			{
				// The data-layer method is named Actualiza_RutaSolFue; both codes and the route
				// string pass through exactly as given.
				DASolicitudFuente.Actualiza_RutaSolFue(Cod_SolFue, Cod_Sol, Rut_SolFue);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		/// <summary>
		/// Update en la tabla SOLICITUD 
		/// </summary>
		public static void Actualiza_EstSolFue(int Cod_SolFue, int Est_SolFue)
		{			
			try
			{
				DASolicitudFuente.Actualiza_EstadoSolFue(Cod_SolFue, Est_SolFue);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		public static DataTable ObtenerTodos(int intCodSolFuentes, int intEstado)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitudFuente.ObtenerTodos(intCodSolFuentes, intEstado);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataTable ObtenerUno(int intCodSolFuentes)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitudFuente.ObtenerUno(intCodSolFuentes);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		
		public static DataTable ObtenerDetalle(int intCod_SolFue, int intCod_Fue)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitudFuente.ObtenerDetalle(intCod_SolFue, intCod_Fue);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}
	}
}
