namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds serial number items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface ISerialNumberItemBuilder : IItemBuilder
    {
    }
}
