/*
 * Extends the common step description with a second check that belongs to repeater steps: its own
 * message, blocking flag and condition formula. Everything else goes straight to
 * StepBaseDescriber, and the three extra values are fixed at construction and exposed read-only.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ModelStep = ValvaRex.Enums.Model.ModelStep;

namespace ValvaRex.Workflow.Describers
{
    internal class RepeaterStepDescriber : StepBaseDescriber, IRepeaterStepDescriber
    {
        /// <summary>
        /// Repeater-check fields that parallel the base step's check message, blocking flag and
        /// condition.
        /// </summary>
        private readonly string _RepeaterCheckMessage;
        private readonly bool _RepeaterCheckConditionBlocking;
        private readonly ConditionFormula _RepeaterCheckCondition;

        /// <summary>
        /// The first thirteen arguments are passed unchanged and in the same order to the base
        /// constructor, and only the last three are kept here.
        /// </summary>
        public RepeaterStepDescriber(long idModelRev, long idStep, string title, string message, ModelStep.StepTypes stepType, long? idNextStep, ModelStep.StepExitStatus? exitStatus, bool saveAndResumeOnNextStep, bool checkConditionBlocking, string checkMessage, ConditionFormula checkCondition, ConditionFormula skipStepCondition, UserListDefinitions usersListsDefinitions, string repeaterCheckMessage, bool repeaterCheckConditionBlocking, ConditionFormula repeaterCheckCondition)
            : base(idModelRev, idStep, title, message, stepType, idNextStep, exitStatus, saveAndResumeOnNextStep, checkConditionBlocking, checkMessage, checkCondition, skipStepCondition, usersListsDefinitions)
        {
            _RepeaterCheckMessage = repeaterCheckMessage;
            _RepeaterCheckConditionBlocking = repeaterCheckConditionBlocking;
            _RepeaterCheckCondition = repeaterCheckCondition;
        }

        public string RepeaterCheckMessage => _RepeaterCheckMessage;
        public bool RepeaterCheckConditionBlocking => _RepeaterCheckConditionBlocking;
        public ConditionFormula RepeaterCheckCondition => _RepeaterCheckCondition;
    }
}
