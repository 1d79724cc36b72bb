namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds integer agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IIntegerTextAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
