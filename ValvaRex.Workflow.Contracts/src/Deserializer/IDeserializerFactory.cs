/*
 * Supplies an IDeserializer for a given reference type and DeserializerTypes format.
 */
namespace ValvaRex.Workflow.Contracts.Deserializer
{
    public interface IDeserializerFactory
    {
        /// <summary>
        /// JsonDeserializer and TxtDeserializer have the same value as Json, so a factory receives
        /// Json for all three of them.
        /// </summary>
        IDeserializer<T> GetDeserializer<T>(DeserializerTypes deserializerType) where T : class;
    }
}
