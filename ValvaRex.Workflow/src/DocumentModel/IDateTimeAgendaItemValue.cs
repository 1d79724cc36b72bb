namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A date and time value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IDateTimeAgendaItemValue : IAgendaItemValue, IDateTimeItemValue
    {
    }
}
