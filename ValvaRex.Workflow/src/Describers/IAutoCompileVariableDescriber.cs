/*
 * Adds a user-list selector formula and a user-list filter formula to a variable that has a
 * default value formula and a recomputing-enabler flag.
 */
using ValvaRex.Enums.Model.Formula;

namespace ValvaRex.Workflow.Describers
{
    internal interface IAutoCompileVariableDescriber :
        IRecomputingEnablerVariableDescriber,
        IDefaultValuedVariableDescriber
    {
        FormulaDefinition AutoCompileUserListSelectorFormula { get; }
        FormulaDefinition AutoCompileUserListFilterFormula { get; }
    }
}
