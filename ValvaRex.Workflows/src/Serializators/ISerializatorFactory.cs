/*
 * A factory hands out a serializator for a chosen format, which turns objects of type T into
 * strings and back.
 */
namespace ValvaRex.Workflows.Serializators
{
    public interface ISerializatorFactory
    {
        ISerializator<T> GetSerializator<T>(SerializatorType serializatorType) where T : class;
    }
    public interface ISerializator<T>
    {
        T Deserialize(string serializedObject);

        string Serialize(T objectToSerialize);
    }
    public enum SerializatorType
    {
        Xml,
        Json,
        Binary
    }
}
