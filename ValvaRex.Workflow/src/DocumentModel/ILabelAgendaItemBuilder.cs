namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds label agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface ILabelAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
