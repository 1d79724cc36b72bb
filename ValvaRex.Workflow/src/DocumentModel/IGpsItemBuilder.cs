namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds GPS position items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IGpsItemBuilder : IItemBuilder
    {
    }
}
