namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds serial number agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface ISerialNumberAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
