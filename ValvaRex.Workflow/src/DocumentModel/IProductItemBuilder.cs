namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds product items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IProductItemBuilder : IItemBuilder
    {
    }
}
