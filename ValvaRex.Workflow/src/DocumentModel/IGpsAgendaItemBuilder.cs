namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds GPS position agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IGpsAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
