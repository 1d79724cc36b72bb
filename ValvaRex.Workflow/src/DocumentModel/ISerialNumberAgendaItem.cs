namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a serial number value.
    /// </summary>
    internal interface ISerialNumberAgendaItem : IAgendaItem<ISerialNumberAgendaItemValue>
    {
    }
}
