using System;
using System.Net.Mail;
using BE;

namespace BL
{
	/// <summary>
	/// Summary description for BusinessLogicBase.
	/// </summary>
	public class BusinessLogicBase:MarshalByRefObject
	{
		/// <summary>
		/// Publica la exception de nivel Business .
		/// </summary>
		/// <param name="ex">The Excepcion.</param>
		public static void Publish(System.Exception ex)
		{
			// Publishes with an empty login, so the log entry cannot be tied to a user.
			Publish(ex,string.Empty);
		}

		/// <summary>
		/// Publica la exception de nivel Business .
		/// </summary>
		/// <param name="ex">The Excepcion.</param>
		protected static void Publish(System.Exception ex,string strLogin)
		{		
			// Extra fields stored next to the exception in the published entry.
			System.Collections.Specialized.NameValueCollection Data = new System.Collections.Specialized.NameValueCollection();
			Data.Add("Login",strLogin);
            System.DateTime dtAhora = System.DateTime.UtcNow;
            Data.Add("GMT", dtAhora.ToLongDateString() + " " + dtAhora.ToLongTimeString());
			Quadrem.ExceptionManagement.ExceptionManager.Publish(ex,Data);
			// Always throws after publishing, so no caller that uses Publish in a catch block ever
			// returns normally from that block.
			throw new ManagerBusinessException (ex);
		}
	}
}
