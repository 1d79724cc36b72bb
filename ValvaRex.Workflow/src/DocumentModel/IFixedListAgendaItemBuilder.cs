namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds fixed list agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IFixedListAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
