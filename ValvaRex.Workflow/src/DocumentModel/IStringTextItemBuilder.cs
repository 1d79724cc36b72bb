namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds free text items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IStringTextItemBuilder : IItemBuilder
    {
    }
}
