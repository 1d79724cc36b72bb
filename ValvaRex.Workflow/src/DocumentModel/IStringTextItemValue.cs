/*
 * String text item value held as a string, equatable with its agenda counterpart.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IStringTextItemValue : IItemValue, IEquatable<IStringTextItemValue>, IEquatable<IStringTextAgendaItemValue>
    {
        string Value { get; }
    }
}
