/*
 * Business facade for requests: inserts, audits, updates to state, JP and reason, time updates,
 * and several filtered listings. Each is a direct call to the DASolicitud method of the same name
 * (apart from letter case in ObtenerTodosconCapacity), with arguments unchanged. Errors are
 * published with an empty login and the UTC time, then rethrown as ManagerBusinessException, so a
 * null from a listing method never stands for a failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for BLSolicitud.
	/// </summary>
	public class BLSolicitud
	{
		/// <summary>
		/// Insert en la tabla SOLICITUD
		/// </summary>
		public static void Nuevo(BESolicitud oBE)
		{			
			try
			{
				DASolicitud.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		/// <summary>
		/// Update en la tabla SOLICITUD
		/// </summary>
		public static void Auditoria(int Cod_Sol, int Usuario)
		{			
			try
			{
				DASolicitud.Auditoria(Cod_Sol, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Actualizar el Detalle de la Solicitud
		/// </summary>
		public static void ActualizarTiempoDesarrollo(BESolicitud oBE)
		{			
			try
			{
				// This overload takes the whole BESolicitud entity. The four-argument overload
				// further down sends the state, the technical specifications and the developer
				// code separately to a different DASolicitud overload.
				DASolicitud.ActualizarTiempoDesarrollo(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// The criterion and the state are passed unchanged.
		/// </summary>
		public static DataTable ObtenerTodosconCapacity(int intCriterio,int Est_Sol)
		{
			DataTable dt=null;

			try
			{
				// This method is spelled with a lowercase c in "con", while the data-layer method
				// it calls uses an uppercase C; callers must use the spelling here.
				dt= DASolicitud.ObtenerTodosConCapacity(intCriterio, Est_Sol);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// ObtenerTodos, ObtenerTodosConGantt and ObtenerTodosconCapacity take the same criterion
		/// and state pair and differ only in which DASolicitud query they call.
		/// </summary>
		public static DataTable ObtenerTodos(int intCriterio,int Est_Sol)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitud.ObtenerTodos(intCriterio, Est_Sol);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		public static DataTable ObtenerTodosConGantt(int intCriterio,int Est_Sol)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitud.ObtenerTodosConGantt(intCriterio, Est_Sol);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		public static DataTable ObtenerUno(int Cod_Sol)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitud.ObtenerUno(Cod_Sol);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		/// <summary>
		/// Actualizar estado de la solicitud
		/// </summary>
		public static void ActualizarEstadoSolicitud(int Cod_Sol, int Est_Sol)
		{			
			try
			{
				DASolicitud.ActualizarEstadoSolicitud(Cod_Sol, Est_Sol);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Actualizar código del Jefe de Proyecto de la Solicitud
		/// </summary>
		public static void ActualizarJPSolicitud(int Cod_Sol, int Cod_JP)
		{			
			try
			{
				DASolicitud.ActualizarJPSolicitud(Cod_Sol, Cod_JP);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Actualizar estado de la solicitud
		/// </summary>
		public static void ActualizarMotivoSolicitud(int Cod_Sol, int Est_Sol, string strMotivo)
		{			
			try
			{
				// Besides the new state, strMotivo goes to DASolicitud.ActualizarMotivoSolicitud
				// in the same call.
				DASolicitud.ActualizarMotivoSolicitud(Cod_Sol, Est_Sol, strMotivo);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		public static DataTable ObtenerPresentarSolicitud(int intCriterio)
		{
			DataTable dt=null;

			try
			{
				dt= DASolicitud.ObtenerPresentarSolicitud(intCriterio);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}
		/// <summary>
		/// Actualizar Tiempo de Desarrollo de la Solicitud
		/// </summary>
		public static void ActualizarTiempoDesarrollo(int Cod_Sol, int Est_Sol, string strEspecTecnicas, int intCodDesa)
		{			
			try
			{
				// Est_Sol, strEspecTecnicas and intCodDesa travel with Cod_Sol, so the state
				// change and the specifications are sent in one call.
				DASolicitud.ActualizarTiempoDesarrollo(Cod_Sol,Est_Sol,strEspecTecnicas,intCodDesa);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		/// <summary>
		/// intJefeQA and intEstado follow Cod_Sol in that order; both are ints, so a swapped call
		/// still compiles and reaches DASolicitud reversed.
		/// </summary>
		public static void ActualizarTiempoQA(int Cod_Sol, int intJefeQA, int intEstado)
		{			
			try
			{
				DASolicitud.ActualizarTiempoQA(Cod_Sol, intJefeQA, intEstado);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


	}
}
