namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A customer value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface ICustomerAgendaItemValue : IAgendaItemValue, ICustomerItemValue
    {
    }
}
