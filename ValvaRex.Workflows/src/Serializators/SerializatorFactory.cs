/*
 * Returns a new XML or JSON serializer for T according to the requested type. The XML serializer
 * uses default settings, and any other enum value yields null.
 */
namespace ValvaRex.Workflows.Serializators
{
    public class SerializatorFactory : ISerializatorFactory
    {
        public ISerializator<T> GetSerializator<T>(SerializatorType serializatorType) where T : class
        {
            switch (serializatorType)
            {
                case SerializatorType.Xml:
                    return new XmlSerializator<T>();
                case SerializatorType.Json:
                    return new JsonSerializator<T>();
            }

            return null;
        }
    }
}
