namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds label items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface ILabelItemBuilder : IItemBuilder
    {
    }
}
