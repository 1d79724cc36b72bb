namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a signature value.
    /// </summary>
    internal interface ISignatureAgendaItem : IAgendaItem<ISignatureAgendaItemValue>
    {
    }
}
