namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a free text value.
    /// </summary>
    internal interface IStringTextAgendaItem : IAgendaItem<IStringTextAgendaItemValue>
    {
    }
}
