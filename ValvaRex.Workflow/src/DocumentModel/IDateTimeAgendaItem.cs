namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a date and time value.
    /// </summary>
    internal interface IDateTimeAgendaItem : IAgendaItem<IDateTimeAgendaItemValue>
    {
    }
}
