/*
 * Chooses the deserializer from the shape of the text. "<a>1</a>" goes to XML deserialization,
 * while "abc" or a self-closing "<a/>" is converted directly.
 */
using System.Xml.Serialization;

namespace ValvaRex.Workflows.Parameters.Serializer
{
    public class ParamsSerializerFactory<T> : IParamsSerializerFactory<T>
                                              where T : class
    {
        public IParamsSerializer<T> GetParamsSerializer(string innerParam)
        {
            if (innerParam.StartsWith("<") && innerParam.Contains("</"))
                return new ParamsXmlSerializer<T>(innerParam);

            return new ParamsGenericSerializer<T>(innerParam);
        }
    }
}
