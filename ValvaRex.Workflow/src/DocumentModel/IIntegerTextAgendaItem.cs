namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a integer value.
    /// </summary>
    internal interface IIntegerTextAgendaItem : IAgendaItem<IIntegerTextAgendaItemValue>
    {
    }
}
