namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a customer value.
    /// </summary>
    internal interface ICustomerAgendaItem : IAgendaItem<ICustomerAgendaItemValue>
    {
    }
}
