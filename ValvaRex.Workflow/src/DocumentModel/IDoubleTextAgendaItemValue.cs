namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A decimal value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IDoubleTextAgendaItemValue : IAgendaItemValue, IDoubleTextItemValue
    {
    }
}
