namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds decimal agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IDoubleTextAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
