/*
 * Integer text item value holding a nullable int, equatable with its agenda counterpart.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IIntegerTextItemValue : IItemValue, IEquatable<IIntegerTextItemValue>, IEquatable<IIntegerTextAgendaItemValue>
    {
        int? Value { get; }
    }
}
