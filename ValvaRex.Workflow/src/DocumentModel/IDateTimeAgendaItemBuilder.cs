namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds date and time agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IDateTimeAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
