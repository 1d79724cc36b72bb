/*
 * Serial number item value held as a string, equatable with its agenda counterpart.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ISerialNumberItemValue : IItemValue, IEquatable<ISerialNumberItemValue>, IEquatable<ISerialNumberAgendaItemValue>
    {
        string Value { get; }
    }
}
