/*
 * A repeater formula variable that refers to another variable by an optional integer reference, a
 * name and a key.
 */
using System;

namespace ValvaRex.Workflow.Describers
{
    internal interface IRepeaterFormulaVariableLinkedVariableDescriber
        : IRepeaterFormulaVariableDescriber
    {
        Int32? VariableReference { get; }
        String VariableNameReference { get; }
        String VariableKeyReference { get; }
    }
}
