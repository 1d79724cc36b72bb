/*
 * Label item value; its string Value is settable, unlike every other item value here.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ILabelItemValue : IItemValue, IEquatable<ILabelItemValue>, IEquatable<ILabelAgendaItemValue>
    {
        string Value { get; set; }
    }
}
