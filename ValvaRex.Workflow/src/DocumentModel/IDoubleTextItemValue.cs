/*
 * Item value holding an optional double, comparable for equality with double text item and agenda
 * values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IDoubleTextItemValue
        : IItemValue
        , System.IEquatable<IDoubleTextItemValue>
        , System.IEquatable<IDoubleTextAgendaItemValue>
    {
        Nullable<Double> Value { get; }
    }
}
