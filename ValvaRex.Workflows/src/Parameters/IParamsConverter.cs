/*
 * Declares a two-way conversion between a dictionary of string pairs and a single string.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflows.Parameters
{
    public interface IParamsConverter
    {
        string ConvertToString(IDictionary<string, string> parameters);
        Dictionary<string, string> ConvertToParams(string parameters);
    }
}
