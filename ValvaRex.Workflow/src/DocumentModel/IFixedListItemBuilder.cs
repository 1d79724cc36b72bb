namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds fixed list items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IFixedListItemBuilder : IItemBuilder
    {
    }
}
