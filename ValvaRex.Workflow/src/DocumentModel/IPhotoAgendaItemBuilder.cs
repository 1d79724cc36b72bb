namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds photo agenda entries, empty at an index or from the recorded events.
    /// </summary>
    internal interface IPhotoAgendaItemBuilder : IAgendaItemBuilder
    {
    }
}
