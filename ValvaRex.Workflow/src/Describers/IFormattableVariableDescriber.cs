/*
 * Supplies the formula used to format a variable's value, independent of the other describer
 * bases.
 */
using ValvaRex.Enums.Model.Formula;

namespace ValvaRex.Workflow.Describers
{
    internal interface IFormattableVariableDescriber
    {
        FormulaDefinition FormatFormula { get; }
    }
}
