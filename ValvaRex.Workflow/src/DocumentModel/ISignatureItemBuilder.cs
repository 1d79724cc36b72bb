namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds signature items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface ISignatureItemBuilder : IItemBuilder
    {
    }
}
