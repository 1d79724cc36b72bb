namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A photo value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IPhotoAgendaItemValue : IAgendaItemValue, IPhotoItemValue
    {
    }
}
