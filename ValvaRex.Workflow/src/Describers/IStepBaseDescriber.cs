/*
 * Describes one step of a model revision: its id, type, title and message, the optional next step
 * id and exit status, the check condition with its message and blocking flag, the skip condition,
 * whether to save and resume on the next step, and its user list definitions.
 */
using ValvaRex.Enums.Model.ModelStep;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers
{
    internal interface IStepBaseDescriber
    {
        long IdModelRevision { get; }
        long IdStep { get; }
        StepTypes StepType { get; }
        string Title { get; }
        string Message { get; }
        long? IdNextStep { get; }
        StepExitStatus? ExitStatus { get; }
        string CheckMessage { get; }
        bool CheckConditionBlocking { get; }
        bool SaveAndResumeOnNextStep { get; }
        ConditionFormula CheckCondition { get; }
        ConditionFormula SkipStepCondition { get; }
        UserListDefinitions UserListsDefinitions { get; }
    }
}
