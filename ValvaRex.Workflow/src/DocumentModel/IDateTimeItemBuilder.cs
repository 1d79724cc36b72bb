namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds date and time items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IDateTimeItemBuilder : IItemBuilder
    {
    }
}
