namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds check box agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface ICheckAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
