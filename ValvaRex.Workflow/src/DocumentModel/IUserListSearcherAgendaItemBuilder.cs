namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds user list searcher agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IUserListSearcherAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
