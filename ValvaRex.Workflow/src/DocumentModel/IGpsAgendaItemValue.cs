namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A GPS position value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface IGpsAgendaItemValue : IAgendaItemValue, IGpsItemValue
    {
    }
}
