namespace ValvaRex.Workflow.Contracts.Deserializer
{
    /// <summary>
    /// Binary is listed alongside Xml and Json even though input comes as a string.
    /// </summary>
    public enum DeserializerTypes
    {
        Xml,
        Json,
        Binary,
        // Model step texts (conditions, user list definitions) are stored as JSON.
        JsonDeserializer = Json,
        TxtDeserializer = Json
    }
}
