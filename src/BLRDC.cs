/*
 * Business facade for RDC records. It covers registration with a detail table; audit, state,
 * reason, evaluation, pass and action updates; reports; and lookups by user, state, criterion or
 * profile. Each method calls the DARDC method of the same or nearly the same name with unchanged
 * arguments and returns what that method yields. On any data-layer exception,
 * BusinessLogicBase.Publish logs it with an empty login and the current UTC time, then throws a
 * ManagerBusinessException that wraps it, so no method here swallows an error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for BLRDC.
	/// </summary>
	public class BLRDC
	{
		/// <summary>
		/// The RDC entity and the accompanying DataTable both go to a single DARDC.IngresoRDC call,
		/// so this layer adds no separate step between saving them.
		/// </summary>
		public static void IngresoRDC (BERDC oBE, DataTable dt)
		{
			try
			{
				DARDC.IngresoRDC(oBE, dt);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Update en la tabla RDC
		/// </summary>
		public static void Auditoria(int Cod_Rdc, int Usuario)
		{			
			try
			{
				DARDC.Auditoria(Cod_Rdc, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Neither Cod_Usu nor Cod_Rdc is checked here, so DARDC.ObtenerTodosLogueados decides how
		/// a zero or unknown code filters the rows.
		/// </summary>
		public static DataTable ObtenerTodosLogueados(int Cod_Usu, int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosLogueados(Cod_Usu, Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Takes the same user and RDC codes as ObtenerTodosLogueados, plus intEstado, and passes
		/// them to DARDC.ObtenerRDCPorEstado in that order.
		/// </summary>
		public static DataTable ObtenerRDCPorEstado(int Cod_Usu, int Cod_Rdc, int intEstado)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerRDCPorEstado(Cod_Usu, Cod_Rdc, intEstado);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataTable ObtenerTodosRDCTentativas(int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosRDCTentativas(Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}
		
		
		public static DataTable ObtenerDetalleRDC(int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerDetalleRDC(Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		public static DataTable RDCMails (int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.RDCMails(Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		/// <summary>
		/// Returns a DataSet rather than a DataTable, so the report can hold several tables; the
		/// date range and analyst code reach DARDC unchecked.
		/// </summary>
		public static DataSet ReporteHistorialRDCxAnalistaQA(DateTime Fecha_ini, DateTime Fecha_fin, int Cod_AQA)
		{
			DataSet ds=null;

			try
			{
				ds= DARDC.ReporteHistorialRDCxAnalistaQA(Fecha_ini, Fecha_fin, Cod_AQA);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return ds;
		}

		public static DataSet RDCReporte(int Cod_Rdc)
		{
			DataSet ds=null;

			try
			{
				ds= DARDC.RDCReporte(Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return ds;
		}


		public static DataTable ObtenerUno(int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerUno(Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		/// <summary>
		/// Update en la tabla RDC
		/// </summary>
		public static void ActualizarEstadoRDC(int Cod_Rdc, int Est_Rdc)
		{			
			try
			{
				DARDC.ActualizarEstadoRDC(Cod_Rdc, Est_Rdc);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Update en la tabla RDC
		/// </summary>
		public static void ActualizarMotivoRDC(int Cod_Rdc, int Est_Rdc, string strMotivo)
		{			
			try
			{
				// Unlike ActualizarEstadoRDC, this sends a reason text together with the new
				// state.
				DARDC.ActualizarMotivoRDC(Cod_Rdc, Est_Rdc, strMotivo);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		public static DataTable ObtenerContenidoRDCPorCodRDC(int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerContenidoRDCPorCodRDC(Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// The criterion comes first and the RDC code second, the same order in which
		/// DARDC.ObtenerTodosRDC receives them.
		/// </summary>
		public static DataTable ObtenerTodosRDC(int intCriterio, int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosRDC(intCriterio, Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataTable ObtenerAccionesRDCPorPerfil(int intUsuarioId, int Cod_Rdc)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerAccionesRDCPorPerfil(intUsuarioId, Cod_Rdc);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		/// <summary>
		/// The type code, RDC code and evaluation text pass through in that order; no type value is
		/// checked here.
		/// </summary>
		public static void ActualizarEvaluacionRDC(int intTipoEvaluacion, int Cod_Rdc, string strEvaluacion)
		{			
			try
			{
				DARDC.ActualizarEvaluacionRDC(intTipoEvaluacion, Cod_Rdc, strEvaluacion);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		public static DataTable ObtenerTodosRDCQA(int intCriterio)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosRDCQA(intCriterio);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		public static DataTable ObtenerTodosPruebaQA(int intCriterio)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosPruebaQA(intCriterio);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataTable ObtenerTodosContenidoRDCQA(int intCriterio)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosContenidoRDCQA(intCriterio);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}
		

		public static DataTable ObtenerTodosPruebaUsuario(int intCriterio)
		{
			DataTable dt=null;

			try
			{
				dt= DARDC.ObtenerTodosPruebaUsuario(intCriterio);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// All seven codes are forwarded by position, so swapping two int arguments at a call site
		/// still compiles and reaches DARDC swapped. Keep the order intCodRDC, intCodAQA,
		/// intCodCCNN, intCodJP, intCodJQA, intCodUsu, intCodDesa.
		/// </summary>
		public static void ActualizarDatosRDC(int intCodRDC, int intCodAQA, int intCodCCNN, int intCodJP, int intCodJQA, int intCodUsu, int intCodDesa)
		{			
			try
			{
				DARDC.ActualizarDatosRDC(intCodRDC, intCodAQA, intCodCCNN, intCodJP, intCodJQA, intCodUsu, intCodDesa);
					
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// The pass date and the strConsiderar text go with the new state in one DARDC call.
		/// </summary>
		public static void ActualizarPaseProduccion(int intCodRDC, int intEstado, DateTime dtFechaPaseProduccion, string strConsiderar)
		{			
			try
			{
				DARDC.ActualizarPaseProduccion(intCodRDC, intEstado, dtFechaPaseProduccion, strConsiderar);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		public static void ActualizarPaseRDC(int intCodRDC, int intTipo, string strCambios, string strResultados)
		{			
			try
			{
				DARDC.ActualizarPaseRDC(intCodRDC, intTipo, strCambios, strResultados);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}
		
		/// <summary>
		/// Takes the same user id and RDC code as ObtenerAccionesRDCPorPerfil, followed by the
		/// change and result texts, a result state and an observations path, all forwarded as is.
		/// </summary>
		public static void ActualizarAccionesRDCPorPerfil (int intUsuarioId, int intCodRDC, string strCambios, string strResultados, int intEstResultados, string strRuta_Observaciones)
		{			
			try
			{
				DARDC.ActualizarAccionesRDCPorPerfil(intUsuarioId, intCodRDC, strCambios, strResultados, intEstResultados, strRuta_Observaciones);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Returns the integer from DARDC.ValidarAccionesRDC unchanged, and DARDC gives its values
		/// their meaning; a failure throws instead of returning the zero default.
		/// </summary>
		public static int ValidarAccionesRDC(int intCod_RDC)
		{
			int intRetorno = 0;
			try
			{
				intRetorno =  DARDC.ValidarAccionesRDC(intCod_RDC);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
			return intRetorno;
		}


		/// <summary>
		/// The start and end dates are not compared here; a reversed range reaches
		/// DARDC.ValidarRangosFechas, and its integer comes back unchanged.
		/// </summary>
		public static int ValidarRangosFechas(int intCod_RDC, DateTime dtFec_Ini, DateTime dtFec_Fin)
		{
			int intRetorno = 0;
			try
			{
				intRetorno =  DARDC.ValidarRangosFechas(intCod_RDC, dtFec_Ini, dtFec_Fin);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
			return intRetorno;
		}


		/// <summary>
		/// Update en la tabla RDC
		/// </summary>
		public static void ActualizarAccionarTomarRDC(int Cod_Rdc, string strAccionTomar)
		{			
			try
			{
				DARDC.ActualizarAccionTomarRDC(Cod_Rdc, strAccionTomar);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}
		

		/// <summary>
		/// Only the RDC code is passed and this layer supplies no date, so
		/// DARDC.ActualizarFechaEnvioQA decides what value is stored.
		/// </summary>
		public static void ActualizarFechaEnvioQA(int Cod_Rdc)
		{			
			try
			{
				DARDC.ActualizarFechaEnvioQA(Cod_Rdc);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}	

	}
}
