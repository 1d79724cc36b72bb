/*
 * A factory builds a serializer from one string argument, and that serializer's Deserialize then
 * takes no input.
 */
namespace ValvaRex.Workflows.Parameters.Serializer
{
    public interface IParamsSerializerFactory<T> where T : class
    {
        IParamsSerializer<T> GetParamsSerializer(string innerParam);
    }

    public interface IParamsSerializer<T> where T : class
    {
        T Deserialize();
    }
}
