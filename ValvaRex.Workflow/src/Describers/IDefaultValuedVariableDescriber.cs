/*
 * Extends a computed-value describer with the formula that supplies the variable's default value.
 */
using ValvaRex.Enums.Model.Formula;

namespace ValvaRex.Workflow.Describers
{
    internal interface IDefaultValuedVariableDescriber :
        IComputedValueVariableDescriber
    {
        FormulaDefinition DefaultValueFormula { get; }
    }
}
