namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds user list searcher items, empty at an index or from stored instance variables.
    /// </summary>
    internal interface IUserListSearcherItemBuilder : IItemBuilder
    {
    }
}
