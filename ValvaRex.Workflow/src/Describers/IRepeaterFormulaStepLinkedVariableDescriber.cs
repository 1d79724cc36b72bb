/*
 * A repeater formula variable that also refers to a step through an integer reference.
 */
using System;

namespace ValvaRex.Workflow.Describers
{
    internal interface IRepeaterFormulaStepLinkedVariableDescriber
        : IRepeaterFormulaVariableDescriber
    {
        Int32 StepReference { get; }
    }
}
