namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds decimal items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IDoubleTextItemBuilder : IItemBuilder
    {
    }
}
