/*
 * Item value holding an optional date and time, comparable for equality with date-time item and
 * agenda values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IDateTimeItemValue
        : IItemValue
        , System.IEquatable<IDateTimeItemValue>
        , System.IEquatable<IDateTimeAgendaItemValue>
    {
        Nullable<DateTime> Value { get; }
    }
}
