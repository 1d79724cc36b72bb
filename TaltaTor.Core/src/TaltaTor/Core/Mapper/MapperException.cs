using System;

namespace TaltaTor.Core.Mapper
{
    /// <summary>
    /// A mapping between two types failed; the cause is the inner exception.
    /// </summary>
    public class MapperException : Exception
    {
        public MapperException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
