namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A product value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IProductAgendaItemValue : IAgendaItemValue, IProductItemValue
    {
    }
}
