/*
 * Generic contract that turns a serialized string into an instance of the reference type T.
 */
namespace ValvaRex.Workflow.Contracts.Deserializer
{
    public interface IDeserializer<T>
        where T : class
    {
        T Deserialize(string serializedObject);
    }
}
