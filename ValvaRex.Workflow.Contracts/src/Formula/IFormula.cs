/*
 * Single entry point for running model formulas, with one method per event kind, each returning
 * its own result type. Ten methods take a FormulaDefinition. The visibility, skip-step and three
 * step-exit methods take a ConditionFormula instead. Every method also receives a DataContainer of
 * parameters to evaluate against.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Contracts.Formula
{
    public interface IFormula
    {
        OnPdfFilenameEventResult ExecutePdfFilenameEventExpression(FormulaDefinition definition, DataContainer parameters);

        OnSelectUserListEventResult ExecuteStepSelectUserListEventExpression(FormulaDefinition definition, DataContainer parameters);

        OnSelectUserListItemEventResult ExecuteStepSelectUserListItemEventExpression(FormulaDefinition definition, DataContainer parameters);

        /// <summary>
        /// The default-value and format results are generic on TValue, so the caller chooses the
        /// value type when invoking.
        /// </summary>
        OnDefaultValueEventResult<TValue> ExecuteVariableDefaultValueEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters);

        /// <summary>
        /// Format and validate are the only two methods that also receive VariableEventArguments.
        /// </summary>
        OnFormatEventResult<TValue> ExecuteVariableFormatEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments);

        OnValidateEventResult ExecuteVariableValidateEventExpression(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments);

        OnAutoCompilingEventResult ExecuteAutoCompilingEventExpression(FormulaDefinition definition, DataContainer parameters);

        OnAutoCompilingFilterEventResult ExecuteAutoCompilingFilterEventExpression(FormulaDefinition definition, DataContainer parameters);

        OnVisibleEventResult ExecuteVisibleEventExpression(ConditionFormula definition, DataContainer parameters);

        OnSkipStepEventResult ExecuteSkipStepEventExpression(ConditionFormula definition, DataContainer parameters);

        /// <summary>
        /// Step exit has three variants, for plain, summary and repeated steps, and each returns
        /// its own result type.
        /// </summary>
        OnStepExitEventResult ExecuteStepExitEventExpression(ConditionFormula definition, DataContainer parameters);

        OnSummaryStepExitEventResult ExecuteSummaryStepExitEventExpression(ConditionFormula definition, DataContainer parameters);

        OnRepeatedStepExitEventResult ExecuteRepeatedStepExitEventExpression(ConditionFormula definition, DataContainer parameters);

        /// <summary>
        /// The user list searcher pair has the same shape as the auto-compiling pair: one method
        /// evaluates the main expression and the other a filter expression.
        /// </summary>
        OnUserListSearcherEventResult ExecuteUserListSearcherEventExpression(FormulaDefinition definition, DataContainer parameters);

        OnUserListSearcherFilterEventResult ExecuteUserListSearcherFilterEventExpression(FormulaDefinition definition, DataContainer parameters);
    }
}
