/*
 * Boolean item value, comparable for equality with check item and check agenda item values.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ICheckItemValue
        : IItemValue
        , System.IEquatable<ICheckItemValue>
        , System.IEquatable<ICheckAgendaItemValue>
    {
        bool Value { get; }
    }
}
