/*
 * Describes a user-list searcher variable: a computed value that depends on a recomputing enabler
 * and is always calculated, with formulas choosing the user list and its filter, an auto-value
 * flag, and settings for which searcher parameters are visible and which are searchable.
 */
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable.Params;

namespace ValvaRex.Workflow.Describers
{
    internal interface IUserListSearcherVariableDescriber :
        IComputedValueVariableDescriber,
        IRecomputingEnablerDependentVariableDescriber,
        IAlwaysCalculatedVariableDescriber
    {
        bool IsUserListSearcherAutoValue { get; }

        FormulaDefinition UserListFormula { get; }
        FormulaDefinition UserListFilterFormula { get; }

        UserListSearcherParamsVisibility UserListSearcherParamsVisibility { get; }
        UserListSearcherParamsSearchability UserListSearcherParamsSearchability { get; }
    }
}
