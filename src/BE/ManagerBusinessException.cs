using System;

namespace BE
{
    /// <summary>
    /// Thrown by the BL layer after publishing an error; the original exception is the inner one.
    /// </summary>
    public class ManagerBusinessException : Exception
    {
        public ManagerBusinessException(Exception ex) : base(ex.Message, ex) { }
    }
}
