/*
 * Extends the condition-malformed error with the step the formula belongs to: its id, its title
 * and the StepConditionFormulaType of the failing formula, each exposed read-only. The formula
 * itself goes to the base, which checks and keeps it. This class adds a non-null check on the
 * title only, so idStep can be any long, including zero or negative.
 */
using System;

using Conditions;
using ValvaRex.Enums.Model.ModelStep;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;


namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowStepConditionMalformedException : WorkflowConditionMalformedException
    {
        private readonly long _IdStep;
        private readonly string _StepTitle;
        private readonly StepConditionFormulaTypes _StepConditionFormulaType;

        public long IdStep => _IdStep;

        public string StepTitle => _StepTitle;

        public StepConditionFormulaTypes StepConditionFormulaType => _StepConditionFormulaType;

        /// <summary>
        /// The base constructor runs before this body, so a null formula is rejected before the
        /// title check. An empty title passes, since only null is refused.
        /// </summary>
        internal WorkflowStepConditionMalformedException(ConditionFormula formula,
                                                         StepConditionFormulaTypes stepConditionFormulaType,
                                                         long idStep,
                                                         string stepTitle) : base(formula)
        {
            Condition.Requires(stepTitle, nameof(stepTitle)).IsNotNull();
            _IdStep = idStep;
            _StepTitle = stepTitle;
            _StepConditionFormulaType = stepConditionFormulaType;
        }

        /// <summary>
        /// Stores the same three values as the first form. The inner exception goes up the chain,
        /// where WorkflowException rejects null before either the formula or the title is checked.
        /// </summary>
        internal WorkflowStepConditionMalformedException(ConditionFormula formula,
                                                         StepConditionFormulaTypes stepConditionFormulaType,
                                                         long idStep,
                                                         string stepTitle,
                                                         Exception innerException) : base(formula, innerException)
        {
            Condition.Requires(stepTitle, nameof(stepTitle)).IsNotNull();
            _IdStep = idStep;
            _StepTitle = stepTitle;
            _StepConditionFormulaType = stepConditionFormulaType;
        }
    }
}
