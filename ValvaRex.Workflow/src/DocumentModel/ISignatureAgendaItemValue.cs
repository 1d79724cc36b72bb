namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A signature value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface ISignatureAgendaItemValue : IAgendaItemValue, ISignatureItemValue
    {
    }
}
