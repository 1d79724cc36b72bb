namespace ValvaRex.Workflow.Contracts.Deserializer
{
    /// <summary>
    /// Binary is listed alongside Xml and Json even though input comes as a string.
    /// </summary>
    public enum DeserializerTypes
    {
        Xml,
        Json,
        Binary
    }
}
