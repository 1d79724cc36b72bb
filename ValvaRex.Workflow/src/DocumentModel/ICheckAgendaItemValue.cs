namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A check box value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface ICheckAgendaItemValue : IAgendaItemValue, ICheckItemValue
    {
    }
}
