/*
 * Concrete form of the abstract formula-malformed error that adds the step id and step title. A
 * catcher can then tell which step's formula failed, alongside its FormulaType. The formula and
 * inner exception checks happen in the base classes; here only the title must be non-null.
 */
using System;

using Conditions;
using ValvaRex.Enums.Model.Formula;


namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowStepFormulaMalformedException : WorkflowFormulaMalformedException
    {
        private readonly long _IdStep;
        private readonly string _StepTitle;

        public long IdStep => _IdStep;

        public string StepTitle => _StepTitle;

        internal WorkflowStepFormulaMalformedException(FormulaDefinition formula,
                                                       long idStep,
                                                       string stepTitle) : base(formula)
        {
            Condition.Requires(stepTitle, nameof(stepTitle)).IsNotNull();
            _IdStep = idStep;
            _StepTitle = stepTitle;
        }

        /// <summary>
        /// With an inner exception the checks run in the order inner exception, formula, then
        /// title, because each base constructor finishes before its derived body starts.
        /// </summary>
        internal WorkflowStepFormulaMalformedException(FormulaDefinition formula,
                                                       long idStep,
                                                       string stepTitle,
                                                       Exception innerException) : base(formula, innerException)
        {
            Condition.Requires(stepTitle, nameof(stepTitle)).IsNotNull();
            _IdStep = idStep;
            _StepTitle = stepTitle;
        }
    }
}
