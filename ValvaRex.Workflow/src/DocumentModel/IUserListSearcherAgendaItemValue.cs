namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A user list searcher value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IUserListSearcherAgendaItemValue : IAgendaItemValue, IUserListSearcherItemValue
    {
    }
}
