/*
 * Adds to a variable describer the FormulaValues setting used by repeater formula variables.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers
{
    internal interface IRepeaterFormulaVariableDescriber : IVariableDescriber
    {
        FormulaValues Formula { get; }
    }
}
