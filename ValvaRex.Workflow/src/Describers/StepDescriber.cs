/*
 * Describes an ordinary step. It adds nothing to StepBaseDescriber beyond implementing
 * IStepDescriber, which gives it a type distinct from the repeater step.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ModelStep = ValvaRex.Enums.Model.ModelStep;

namespace ValvaRex.Workflow.Describers
{
    internal class StepDescriber : StepBaseDescriber, IStepDescriber
    {
        /// <summary>
        /// All thirteen arguments go straight to the base constructor in the same order, and the
        /// body is empty.
        /// </summary>
        public StepDescriber(long idModelRev, long idStep, string title, string message, ModelStep.StepTypes stepType, long? idNextStep, ModelStep.StepExitStatus? exitStatus, bool saveAndResumeOnNextStep, bool checkConditionBlocking, string checkMessage, ConditionFormula checkCondition, ConditionFormula skipStepCondition, UserListDefinitions usersListsDefinitions)
            : base(idModelRev, idStep, title, message, stepType, idNextStep, exitStatus, saveAndResumeOnNextStep, checkConditionBlocking, checkMessage, checkCondition, skipStepCondition, usersListsDefinitions)
        {
        }
    }
}
