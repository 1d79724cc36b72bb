/*
 * Turns strings into objects of a reference type T. DeserializerFactory picks a JSON or XML
 * deserializer from the enum value, and each deserializer holds one serializer created in its
 * constructor. Every factory call builds a fresh deserializer and serializer, so nothing is shared
 * between callers.
 */
using System;
using ValvaRex.Workflow.Contracts.Deserializer;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Services.Deserializer
{
    public class JsonDeserializer<T> : IDeserializer<T> where T : class
    {
        ValvaRex.Workflows.Serializators.JsonSerializator<T> _Serializator;

        public JsonDeserializer()
        {
            _Serializator = new ValvaRex.Workflows.Serializators.JsonSerializator<T>();
        }

        public T Deserialize(string serializedObject)
        {
            // A null input returns null without reaching the serializer. An empty string is not
            // caught here; it goes on to the serializer.
            if (serializedObject == null)
            {
                return null;
            }

            return _Serializator.Deserialize(serializedObject);
        }
    }

    public class XmlDeserializer<T> : IDeserializer<T> where T : class
    {
        ValvaRex.Workflows.Serializators.XmlSerializator<T> _Serializator;

        public XmlDeserializer()
        {
            _Serializator = new ValvaRex.Workflows.Serializators.XmlSerializator<T>();
        }

        public T Deserialize(string serializedObject)
        {
            // The null rule is the same as in the JSON deserializer: null returns null, and any
            // other string, empty included, is handed to the XML serializer.
            if (serializedObject == null)
            {
                return null;
            }

            return _Serializator.Deserialize(serializedObject);
        }
    }

    public class DeserializerFactory : IDeserializerFactory
    {
        public IDeserializer<T> GetDeserializer<T>(DeserializerTypes deserializerType) where T : class
        {
            if (deserializerType == DeserializerTypes.Json)
            {
                return new JsonDeserializer<T>();
            }

            if (deserializerType == DeserializerTypes.Xml)
            {
                return new XmlDeserializer<T>();
            }

            // Any DeserializerTypes value other than Json or Xml ends here with
            // NotImplementedException. That includes an integer cast to the enum type.
            throw new NotImplementedException();
        }
    }
}
