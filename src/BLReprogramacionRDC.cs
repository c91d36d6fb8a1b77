/*
 * Forwards reprogramming inserts, audit updates, lookups, the reason list and a date-range report
 * to DAReprogramacionRDC unchanged. Every catch hands the exception to BusinessLogicBase.Publish,
 * which logs it and rethrows it wrapped, so a null default is returned only when the data layer
 * itself yields null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;


namespace BL
{
	/// <summary>
	/// Summary description for BLReprogramacionRDC.
	/// </summary>
	public class BLReprogramacionRDC
	{
		public static void Nuevo(BEReprogramacionRDC oBE)
		{			
			try
			{
				DAReprogramacionRDC.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		public static void Auditoria(int Cod_Rep, int Usuario)
		{			
			try
			{
				DAReprogramacionRDC.Auditoria(Cod_Rep, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		public static DataTable ObtenerTodos(int intCriterio)
		{
			DataTable dt=null;

			try
			{
				dt= DAReprogramacionRDC.ObtenerTodos(intCriterio);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Takes no filter, so the whole list from DAReprogramacionRDC.ObtenerMotivosReprogramacion
		/// is returned.
		/// </summary>
		public static DataTable ObtenerMotivosReprogramacion()
		{
			DataTable dt=null;

			try
			{
				dt= DAReprogramacionRDC.ObtenerMotivosReprogramacion();
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		public static DataTable ObtenerUno(int intCod_Rep)
		{
			DataTable dt=null;

			try
			{
				dt= DAReprogramacionRDC.ObtenerUno(intCod_Rep);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}

		/// <summary>
		/// Returns a DataSet for the report; Fecha_ini and Fecha_fin are not ordered or checked
		/// before the call.
		/// </summary>
		public static DataSet ReporteReprogramacionRDC(DateTime Fecha_ini, DateTime Fecha_fin)
		{
			DataSet ds=null;

			try
			{
				ds= DAReprogramacionRDC.ReporteReprogramacionRDC(Fecha_ini, Fecha_fin);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return ds;
		}

	}
}
