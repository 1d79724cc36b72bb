namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a PDF preview value.
    /// </summary>
    internal interface IPdfPreviewAgendaItem : IAgendaItem<IPdfPreviewAgendaItemValue>
    {
    }
}
