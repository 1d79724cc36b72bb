/*
 * Nullable double formula value for a repeater, equatable only with its own type.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IRepeaterFormulaItemValue : IItemValue, IEquatable<IRepeaterFormulaItemValue>
    {
        double? Value { get; }
    }
}
