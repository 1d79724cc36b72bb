using System;
using ValvaRex.Enums.Business.WorkflowVariable;
using ValvaRex.Workflow.DocumentModel.ItemVisitors;
using ValvaRex.Workflow.DocumentModel.Extensions;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Result of a formula computed across the repetitions of a repeater step. Value is null when
    /// there is no result.
    /// </summary>
    internal interface IRepeaterFormulaItemValue : IItemValue, IEquatable<IRepeaterFormulaItemValue>
    {
        double? Value { get; }
    }
}
