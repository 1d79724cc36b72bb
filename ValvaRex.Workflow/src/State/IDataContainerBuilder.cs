/*
 * Declares the builder that produces a DataContainer for each kind of formula evaluation or
 * compilation phase of the workflow. Every method takes the step describers as an array plus an
 * enumerable of variable describers. Methods for use while a step is open also take that step. The
 * repeated-step variants take the summary step as well, so a caller picks the method that matches
 * both the formula kind and the kind of step it is in.
 */
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using System.Collections.Generic;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums;
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.State
{
    interface IDataContainerBuilder
    {       
        /// <summary>
        /// Takes no current step, only the describers, unlike the in-step builders further down.
        /// </summary>
        DataContainer CreateForSkipStepFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers);

        /// <summary>
        /// One of three phase builders, with CreateForNonDependentRecomputingPhase and
        /// CreateForDependentRecomputingPhase; of the three, only this one and the dependent phase
        /// receive the current step.
        /// </summary>
        DataContainer CreateForNonRecomputingPhase(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// Like the skip-step builder, this user list calculation builder takes no current step.
        /// </summary>
        DataContainer CreateForAutoCompilingUserListCalculationFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers);

        /// <summary>
        /// The user list formula and the user list save builders below share the same parameters,
        /// ending with an ICommonStep.
        /// </summary>
        DataContainer CreateForUserListFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// Il DataContainer fa riferimento allo step corrente e agli step precedenti
        /// </summary>
        DataContainer CreateForFormatFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// The three exit check condition builders differ by step kind: an IStep here, an
        /// ISummaryStep next, and an IRepeatedStep together with its ISummaryStep after that.
        /// </summary>
        DataContainer CreateForExitStepCheckConditionFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IStep currentStep);

        DataContainer CreateForExitSummaryCheckConditionFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ISummaryStep currentStep);

        DataContainer CreateForExitRepeatedCheckConditionFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IRepeatedStep currentStep, ISummaryStep summaryStep);

        DataContainer CreateForUserListSave(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// Il DataContainer fa riferimento allo step corrente e agli step precedenti
        /// </summary>
        DataContainer CreateForValidateFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// Recomputing variant of CreateForValidateFormula, and the only validate builder that has
        /// no current step.
        /// </summary>
        DataContainer CreateForRecomputingValidateFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers);

        /// <summary>
        /// Il DataContainer fa riferimento allo step corrente e agli step precedenti
        /// </summary>
        DataContainer CreateForFormatFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IStep currentStep);

        /// <summary>
        /// Il DataContainer fa riferimento allo step ripetuto corrente, al summary dello step ripetitore, allo step ripetitore e agli step precedenti
        /// </summary>
        DataContainer CreateForFormatFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IRepeatedStep currentStep, ISummaryStep summaryStep);
        
        /// <summary>
        /// The category filter builder without a step; CreateForCategoryFilterInStep is its
        /// counterpart that takes the current ICommonStep.
        /// </summary>
        DataContainer CreateForCategoryFilter(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers);

        DataContainer CreateForCategoryFilterInStep(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// The non-dependent recomputing phase receives no step, while the dependent phase below
        /// does.
        /// </summary>
        DataContainer CreateForNonDependentRecomputingPhase(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers);

        DataContainer CreateForDependentRecomputingPhase(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        DataContainer CreateForUserListSearcherFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// Of the two recomputing user list searcher builders, the formula one takes no step and
        /// the filter one takes the current step.
        /// </summary>
        DataContainer CreateForRecomputingUserListSearcherFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers);

        DataContainer CreateForRecomputingUserListSearcherFilterFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);

        /// <summary>
        /// Il DataContainer fa riferimento allo step corrente e agli step precedenti
        /// </summary>
        DataContainer CreateForUserListSearcherFilterFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep);
    }
}
