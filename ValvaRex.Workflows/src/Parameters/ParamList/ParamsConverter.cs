/*
 * Handles the KEY=VALUE; text form. ConvertToString joins entries with non-empty keys as
 * KEY=VALUE; without any escaping. ConvertToParams parses the text through ParamList and copies
 * entries with non-empty keys into a dictionary.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflows.Parameters.ParamList
{
    class ParamsConverter : IParamsConverter
    {
        public static string GetParam(string paramList, string paramName)
        {
            ParamList paramsList = new ParamList(paramList);
            return paramsList[paramName];
        }

        public string ConvertToString(IDictionary<string, string> parameters)
        {
            string paramList = string.Empty;

            foreach (var m in parameters)
            {
                if (!string.IsNullOrEmpty(m.Key))
                {
                    paramList += $"{ m.Key }={ m.Value };";
                }
            }

            return paramList;
        }

        public Dictionary<string, string> ConvertToParams(string parameters)
        {
            var paramsList = new ParamList(parameters);
            var result = new Dictionary<string, string>();

            for (int i = 0; i < paramsList.Count; i++)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so text like
                // "A=1;A=2" fails instead of keeping one of the values.
                if (!string.IsNullOrEmpty(paramsList[i].Key))
                    result.Add(paramsList[i].Key, paramsList[i].Value);
            }

            return result;
        }
    }
}
