namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A free text value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IStringTextAgendaItemValue : IAgendaItemValue, IStringTextItemValue
    {
    }
}
