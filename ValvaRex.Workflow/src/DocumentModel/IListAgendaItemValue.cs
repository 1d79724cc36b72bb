namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A list value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IListAgendaItemValue : IAgendaItemValue, IListItemValue
    {
    }
}
