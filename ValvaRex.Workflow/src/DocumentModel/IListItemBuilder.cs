namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds list items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IListItemBuilder : IItemBuilder
    {
    }
}
