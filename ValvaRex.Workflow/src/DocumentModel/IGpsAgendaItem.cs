namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a GPS position value.
    /// </summary>
    internal interface IGpsAgendaItem : IAgendaItem<IGpsAgendaItemValue>
    {
    }
}
