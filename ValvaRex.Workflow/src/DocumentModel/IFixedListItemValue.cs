/*
 * Value of a fixed-list item, equatable with its own kind and with the agenda variant.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IFixedListItemValue : IItemValue, IEquatable<IFixedListItemValue>, IEquatable<IFixedListAgendaItemValue>
    {
        string Description { get; }
    }
}
