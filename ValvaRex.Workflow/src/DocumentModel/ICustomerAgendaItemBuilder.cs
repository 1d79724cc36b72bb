namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds customer agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface ICustomerAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
