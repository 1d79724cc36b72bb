/*
 * Exposes a set of string parameters as a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflows.Parameters
{
    public interface IParameters
    {
        IDictionary<string, string> Parameters { get; }
    }
}
