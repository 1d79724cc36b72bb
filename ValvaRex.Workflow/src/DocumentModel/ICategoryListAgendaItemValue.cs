namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// A category list value preset by the agenda; it stands wherever the plain item value is expected.
    /// </summary>
    internal interface ICategoryListAgendaItemValue : IAgendaItemValue, ICategoryListItemValue
    {
    }
}
