namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds category list items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface ICategoryListItemBuilder : IItemBuilder
    {
    }
}
