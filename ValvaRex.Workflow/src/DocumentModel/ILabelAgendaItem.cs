namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a label value.
    /// </summary>
    internal interface ILabelAgendaItem : IAgendaItem<ILabelAgendaItemValue>
    {
    }
}
