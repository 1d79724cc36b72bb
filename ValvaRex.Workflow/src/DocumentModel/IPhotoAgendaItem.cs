namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a photo value.
    /// </summary>
    internal interface IPhotoAgendaItem : IAgendaItem<IPhotoAgendaItemValue>
    {
    }
}
