namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a user list searcher value.
    /// </summary>
    internal interface IUserListSearcherAgendaItem : IAgendaItem<IUserListSearcherAgendaItemValue>
    {
    }
}
