namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds category list agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface ICategoryListAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
