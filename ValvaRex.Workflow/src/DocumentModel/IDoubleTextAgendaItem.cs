namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a decimal value.
    /// </summary>
    internal interface IDoubleTextAgendaItem : IAgendaItem<IDoubleTextAgendaItemValue>
    {
    }
}
