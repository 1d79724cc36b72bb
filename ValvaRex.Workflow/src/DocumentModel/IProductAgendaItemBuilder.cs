namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds product agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IProductAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
