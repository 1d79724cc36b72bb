using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a repeater formula value.
    /// </summary>
    internal interface IRepeaterFormulaItem : IItem<IRepeaterFormulaItemValue>, IEquatable<IRepeaterFormulaItem>
    {
    }
}
