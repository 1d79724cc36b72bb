namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A integer value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IIntegerTextAgendaItemValue : IAgendaItemValue, IIntegerTextItemValue
    {
    }
}
