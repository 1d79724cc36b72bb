/*
 * Extends a step describer with a repeater-specific check: its own message, its condition formula,
 * and whether that condition is blocking.
 */
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Describers
{
    internal interface IRepeaterStepDescriber : IStepBaseDescriber
    {
        string RepeaterCheckMessage { get; }
        bool RepeaterCheckConditionBlocking { get; }
        ConditionFormula RepeaterCheckCondition { get; }
    }
}
