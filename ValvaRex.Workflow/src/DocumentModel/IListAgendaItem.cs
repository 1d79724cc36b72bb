namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a list value.
    /// </summary>
    internal interface IListAgendaItem : IAgendaItem<IListAgendaItemValue>
    {
    }
}
