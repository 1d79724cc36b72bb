namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a fixed list value.
    /// </summary>
    internal interface IFixedListAgendaItem : IAgendaItem<IFixedListAgendaItemValue>
    {
    }
}
