namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a check box value.
    /// </summary>
    internal interface ICheckAgendaItem : IAgendaItem<ICheckAgendaItemValue>
    {
    }
}
