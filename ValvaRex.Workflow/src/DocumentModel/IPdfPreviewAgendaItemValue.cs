namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A PDF preview value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IPdfPreviewAgendaItemValue : IAgendaItemValue, IPdfPreviewItemValue
    {
    }
}
