/*
 * Serializes and deserializes T as JSON by delegating directly to Newtonsoft.Json's JsonConvert
 * with its default settings.
 */
using Newtonsoft.Json;

namespace ValvaRex.Workflows.Serializators
{
    public class JsonSerializator<T> : ISerializator<T> where T : class
    {
        public T Deserialize(string serializedObject)
        {
            return JsonConvert.DeserializeObject<T>(serializedObject);
        }

        public string Serialize(T objectToSerialize)
        {
            return JsonConvert.SerializeObject(objectToSerialize);
        }
    }
}
