/*
 * Converts the raw text to T with Convert.ChangeType. For string, the text comes back unchanged,
 * and any conversion failure yields null instead of an exception.
 */
using System;

namespace ValvaRex.Workflows.Parameters.Serializer
{
    class ParamsGenericSerializer<T> : IParamsSerializer<T>
                                       where T : class
    {
        private string _InnerParam;

        public ParamsGenericSerializer(string innerParam)
        {
            _InnerParam = innerParam;
        }

        public T Deserialize()
        {
            try
            {
                return (T)Convert.ChangeType(_InnerParam, typeof(T));
            }
            catch (Exception ex)
            { // ignore the problem }
            }

            return null;
        }
    }
}
