namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A serial number value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface ISerialNumberAgendaItemValue : IAgendaItemValue, ISerialNumberItemValue
    {
    }
}
