namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A fixed list value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IFixedListAgendaItemValue : IAgendaItemValue, IFixedListItemValue
    {
    }
}
