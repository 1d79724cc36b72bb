namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds integer items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IIntegerTextItemBuilder : IItemBuilder
    {
    }
}
