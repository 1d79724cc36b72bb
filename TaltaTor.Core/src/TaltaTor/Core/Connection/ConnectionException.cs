using System;

namespace TaltaTor.Core.Connection
{
    /// <summary>
    /// No connection could be opened, or it was lost while talking to the server.
    /// </summary>
    public class ConnectionException : Exception
    {
        public ConnectionException(string message) : base(message)
        {
        }

        public ConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
