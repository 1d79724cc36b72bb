namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds list agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IListAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
