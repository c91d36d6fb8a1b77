/*
 * Forwards each certificate call's arguments unchanged to the matching DACertificadoPrueba method
 * and returns its result. On any data-layer exception, BusinessLogicBase.Publish logs it with an
 * empty login and the UTC time, then throws a ManagerBusinessException that wraps it, so callers
 * get an exception, not a default value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BE;
using DA;

namespace BL
{
	/// <summary>
	/// Summary description for BLCertificadoPrueba.
	/// </summary>
	public class BLCertificadoPrueba
	{
		/// <summary>
		/// Insert en la tabla CERTIFICADO_TRANSAC
		/// </summary>
		public static void Nuevo(BECertificadoPrueba oBE)
		{			
			try
			{
				DACertificadoPrueba.Insert(oBE);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}

		/// <summary>
		/// Update en la tabla CERTIFICADO_TRANSAC
		/// </summary>
		public static void Auditoria(int Cod_Certi, int Usuario)
		{			
			try
			{
				DACertificadoPrueba.Auditoria(Cod_Certi, Usuario);
			}
			catch (Exception ex)
			{					
				BusinessLogicBase.Publish(ex);
			}
		}


		public static DataTable ObtenerTodos(int intCodRDC)
		{
			// The null start is only there for definite assignment, since the compiler cannot see
			// that Publish always throws; a caller gets null only if
			// DACertificadoPrueba.ObtenerTodos itself returns null.
			DataTable dt=null;

			try
			{
				dt= DACertificadoPrueba.ObtenerTodos(intCodRDC);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataTable ObtenerUno(int intCodCerti)
		{
			DataTable dt=null;

			try
			{
				dt= DACertificadoPrueba.ObtenerUno(intCodCerti);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return dt;
		}


		public static DataSet ReporteDiasAtencionQA(DateTime Fecha_ini, DateTime Fecha_fin)
		{
			DataSet ds=null;

			try
			{
				ds= DACertificadoPrueba.ReporteDiasAtencionQA(Fecha_ini, Fecha_fin);
			}
			catch (Exception ex)
			{
				BusinessLogicBase.Publish(ex);
			}

			return ds;
		}
	}
}
