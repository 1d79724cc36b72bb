namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds free text agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IStringTextAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
