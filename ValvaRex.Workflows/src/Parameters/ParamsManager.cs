/*
 * Converts between a parameter dictionary and its stored string form, and reads single values from
 * that string. The stored text is either XML with a params root or semicolon-separated KEY=VALUE
 * pairs, and ConvertToParams picks the parser. Each static getter in ParamsManager reparses the
 * whole string on every call, then delegates to the dictionary lookups in ParamsManagerExtensions.
 * Those lookups convert struct types with Convert.ChangeType and reference types through
 * ParamsSerializerFactory. When a key is missing or a value doesn't convert, they return null or a
 * default instead of throwing.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Workflows.Parameters.ParamList;
using ValvaRex.Workflows.Parameters.Xml;

namespace ValvaRex.Workflows.Parameters
{
    public static class ParamsManager
    {
        public static string ConvertToString(IDictionary<string, string> parameters)
        {
            // Writing always produces XML. A null or empty dictionary returns null rather than an
            // empty params element.
            if (parameters == null || parameters.Count == 0)
                return null;

            return new XmlParamsConverter().ConvertToString(parameters);
        }

        public static Dictionary<string, string> ConvertToParams(string parameters)
        {
            if (string.IsNullOrEmpty(parameters))
                return new Dictionary<string, string>();

            IParamsConverter paramsConverter = null;

            // The format is detected by a closing </params> tag anywhere in the text. For example,
            // "A=1;B=2;" has none and goes to the KEY=VALUE parser.
            if (parameters.Contains(String.Format("</{0}>", "params")))
                paramsConverter = new XmlParamsConverter();
            else
                paramsConverter = new ParamsConverter();

            return paramsConverter.ConvertToParams(parameters);
        }

        public static string GetParameter(string paramList, string paramName)
        {
            return ConvertToParams(paramList).GetParameter(paramName);
        }

        public static string GetParameterOrDefault(string paramList, string paramName, string defaultValue)
        {
            return ConvertToParams(paramList).GetParameterOrDefault(paramName, defaultValue);
        }

        public static T? GetParameter<T>(string paramList, string paramName)
          where T : struct
        {
            return ConvertToParams(paramList).GetParameter<T>(paramName);
        }

        public static T GetParameterOrDefault<T>(string paramList, string paramName)
            where T : struct
        {
            return ConvertToParams(paramList).GetParameterOrDefault<T>(paramName);
        }

        public static T GetParameterOrDefault<T>(string paramList, string paramName, T defaultValue)
            where T : struct
        {
            return ConvertToParams(paramList).GetParameterOrDefault<T>(paramName, defaultValue);
        }

        public static T GetComplexParameter<T>(string paramList, string paramName)
             where T : class
        {
            return ConvertToParams(paramList).GetComplexParameter<T>(paramName);
        }
    }

    public static class ParamsManagerExtensions
    {
        public static string GetParameter(this IDictionary<string, string> parameters, string key)
        {
            // String lookups also pass through the serializer factory. A value that starts with <
            // and contains </ is therefore XML-deserialized instead of being returned as is.
            return parameters.GetComplexParameter<string>(key);
        }

        public static T? GetParameter<T>(this IDictionary<string, string> parameters, string key)
            where T : struct
        {
            T? result = null;

            // A missing key gives null. Conversion uses the current culture, and any failure,
            // including a format error or overflow, is swallowed so the result stays null. For
            // example, "12" as int gives 12, "12.5" gives null, and "1" as bool gives null.
            if (!parameters.ContainsKey(key))
                return null;

            string stringValue = parameters[key];

            try
            {
                result = (T)Convert.ChangeType(stringValue, typeof(T));
            }
            catch (Exception ex)
            { // ignore the problem }
            }

            return result;
        }

        public static T GetParameterOrDefault<T>(this IDictionary<string, string> parameters, string key)
            where T : struct
        {
            T? value = parameters.GetParameter<T>(key);
            // A missing or unconvertible value gives default(T), which is 0 for int and false for
            // bool.
            return value.GetValueOrDefault();
        }

        public static string GetParameterOrDefault(this IDictionary<string, string> parameters, string key, string defaultValue)
        {
            string value = parameters.GetComplexParameter<string>(key);

            return (value == null) ? defaultValue : value;
        }

        public static T GetParameterOrDefault<T>(this IDictionary<string, string> parameters, string key, T defaultValue)
            where T : struct
        {
            T? value = parameters.GetParameter<T>(key);
            // The fallback is used only when the lookup returns null. A stored value that
            // converts, even 0, wins over defaultValue.
            return (value.HasValue) ? value.GetValueOrDefault() : defaultValue;
        }

        public static T GetComplexParameter<T>(this IDictionary<string, string> parameters, string key)
         where T : class
        {
            // A missing key gives null. Otherwise the factory chooses XML deserialization or plain
            // conversion based on the shape of the text.
            if (!parameters.ContainsKey(key))
                return null;

            string innerParam = parameters[key];

            return new Serializer.ParamsSerializerFactory<T>().GetParamsSerializer(innerParam).Deserialize();
        }
    }
}
