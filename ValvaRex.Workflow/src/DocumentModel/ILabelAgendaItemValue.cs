namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A label value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface ILabelAgendaItemValue : IAgendaItemValue, ILabelItemValue
    {
    }
}
