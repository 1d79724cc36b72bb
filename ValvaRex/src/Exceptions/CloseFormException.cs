/*
 * Parameterless exception type that carries no message or data of its own.
 */
using System;

namespace ValvaRex.Exceptions
{
    public class CloseFormException : Exception
    {
        public CloseFormException(){}
    }
}
