/*
 * Typed agenda item that exposes its value as the given agenda item value type.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaItem<T>
        : IAgendaItem
        where T : IAgendaItemValue
    {
        T Value { get; }
    }
}
