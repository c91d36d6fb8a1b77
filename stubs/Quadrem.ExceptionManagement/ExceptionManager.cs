// Stand-in for the outside exception-publishing block, which can't be had here: Publish writes the
// exception and each of its extra fields, key=value, to standard error.
using System;
using System.Collections.Specialized;

namespace Quadrem.ExceptionManagement
{
    public static class ExceptionManager
    {
        public static void Publish(Exception ex, NameValueCollection Data)
        {
            Console.Error.WriteLine(ex);
            foreach (string strClave in Data) Console.Error.WriteLine(strClave + "=" + Data[strClave]);
        }
    }
}
