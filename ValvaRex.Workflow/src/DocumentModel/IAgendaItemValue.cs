namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Common base of the values an agenda presets for its items.
    /// </summary>
    internal interface IAgendaItemValue : IItemValue
    {
    }
}
