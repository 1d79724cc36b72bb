using System;

namespace TaltaTor.Core.Base.Exceptions
{
    /// <summary>
    /// Raised when Application.Initialize fails; the cause is logged before it is thrown.
    /// </summary>
    public class InitializationException : Exception
    {
        public InitializationException() : base("Initialization error")
        {
        }

        public InitializationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
