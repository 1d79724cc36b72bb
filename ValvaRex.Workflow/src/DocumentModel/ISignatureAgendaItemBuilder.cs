namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds signature agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface ISignatureAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
