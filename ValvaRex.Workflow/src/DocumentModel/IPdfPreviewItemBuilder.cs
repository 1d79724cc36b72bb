namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds PDF preview items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IPdfPreviewItemBuilder : IItemBuilder
    {
    }
}
