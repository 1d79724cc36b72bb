namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Agenda entry holding a category list value.
    /// </summary>
    internal interface ICategoryListAgendaItem : IAgendaItem<ICategoryListAgendaItemValue>
    {
    }
}
