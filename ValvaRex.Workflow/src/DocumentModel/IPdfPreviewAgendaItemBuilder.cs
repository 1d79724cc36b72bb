namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds PDF preview agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IPdfPreviewAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
