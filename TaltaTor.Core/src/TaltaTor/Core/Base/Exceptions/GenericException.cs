using System;

namespace TaltaTor.Core.Base.Exceptions
{
    /// <summary>
    /// Error raised by the core with an optional error code (e.g. "$000 000 000 104") that tells
    /// the failing place apart in logs.
    /// </summary>
    public class GenericException : Exception
    {
        private readonly string _code;

        public GenericException(string message) : base(message)
        {
            _code = string.Empty;
        }

        public GenericException(string message, string code) : base(message)
        {
            _code = code ?? string.Empty;
        }

        public GenericException(string message, Exception innerException, string code) : base(message, innerException)
        {
            _code = code ?? string.Empty;
        }

        public string Code
        {
            get { return _code; }
        }
    }
}
