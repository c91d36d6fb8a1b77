/*
 * Forwards observation-report inserts, audit updates, lookups and the report of returns by reason
 * to DAObservacion without changing arguments. Nuevo returns the integer from
 * DAObservacion.Insert. Each failure is published with an empty login and the UTC time, then
 * rethrown as ManagerBusinessException, so the zero and null defaults never reach a caller on
 * error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for BLObservacion.
	/// </summary>
	public class BLObservacion
	{
		/// <summary>
		/// Insert en la tabla INFORME_OBSERVACION
		/// </summary>
		public static int Nuevo(BEObservacion oBE)
		{	
			int intRetorno = 0;		
			try
			{
				intRetorno = DAObservacion.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
			return intRetorno;
		}

		public static void Auditoria(int Cod_InfObs, int Usuario)
		{			
			try
			{
				DAObservacion.Auditoria(Cod_InfObs, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		/// <summary>
		/// Select en la tabla INFORME_OBSERVACION
		/// </summary>
		public static DataTable ObtenerTodos(int intCodRDC)
		{
			DataTable dt=null;

			try
			{
				dt= DAObservacion.ObtenerTodos(intCodRDC);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Select en la tabla INFORME_OBSERVACION por el coidgo de Informe Observacion
		/// </summary>
		public static DataTable ObtenerUnoObservacion(int intCodObs)
		{
			DataTable dt=null;

			try
			{
				dt= DAObservacion.ObtenerUnoObservacion(intCodObs);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		/// <summary>
		/// ObtenerUnoObservacion looks up by observation code; this method instead selects by the
		/// RDC code, which it passes straight to DAObservacion.
		/// </summary>
		public static DataTable ObtenerUnoObservacionXCodRDC(int intCodRDC)
		{
			DataTable dt=null;

			try
			{
				dt= DAObservacion.ObtenerUnoObservacionXCodRDC(intCodRDC);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// No range check happens here: a Fecha_ini later than Fecha_fin, or any Modulo value, is
		/// passed on as is.
		/// </summary>
		public static DataSet ReporteMotivoDevoluciones(DateTime Fecha_ini, DateTime Fecha_fin, int Modulo)
		{
			DataSet ds=null;

			try
			{
				ds= DAObservacion.ReporteMotivoDevoluciones(Fecha_ini, Fecha_fin, Modulo);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return ds;
		}


	}
}
