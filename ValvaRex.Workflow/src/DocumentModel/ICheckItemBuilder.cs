namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds check box items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface ICheckItemBuilder : IItemBuilder
    {
    }
}
