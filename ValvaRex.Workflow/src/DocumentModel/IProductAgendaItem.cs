namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a product value.
    /// </summary>
    internal interface IProductAgendaItem : IAgendaItem<IProductAgendaItemValue>
    {
    }
}
