/*
 * Models workflow steps as frames linked through NextStep and PreviousStep, each with a step id, a
 * title and variable describers. Skippable frames carry a settable Skipped flag and a skip
 * condition. Plain frames hold a step describer, while repeater summary frames hold a repeater
 * describer and add, edit or remove detail frames by index. The read-only navigator exposes the
 * current frame and ordered step queries, and IStepNavigator adds moving forward and back and
 * adding or editing details.
 */
using System.Collections.Generic;

using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Describers;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Workflow.Workflow
{
    internal interface IStepNavigatorFrameBase
    {
        IStepNavigatorFrameBase NextStep { get; }

        IStepNavigatorFrameBase PreviousStep { get; }

        long IdStep { get; }

        string Title { get; }

        IEnumerable<IVariableDescriber> VariableDescribers { get; }
    }

    internal interface IStepNavigatorSkippableFrame : IStepNavigatorFrameBase
    {
        /// <summary>
        /// Has a setter, so the skipped state can be changed through the interface after the frame
        /// exists.
        /// </summary>
        bool Skipped { get; set; }

        VisibleCondition.ConditionFormula SkipStepCondition { get; }
    }

    internal interface IStepNavigatorFrame : IStepNavigatorSkippableFrame
    {
        IStepDescriber StepDescriber { get; }
    }

    internal interface IStepNavigatorSummaryFrame : IStepNavigatorSkippableFrame
    {
        IRepeaterStepDescriber StepDescriber { get; }

        int MaxIndex { get; }

        IStepNavigatorDetailsFrame Add();

        IStepNavigatorDetailsFrame Edit(int index);

        void Remove(int index);
    }

    internal interface IStepNavigatorDetailsFrame : IStepNavigatorFrameBase
    {
        /// <summary>
        /// Nullable and settable, unlike the get-only IdStep it inherits.
        /// </summary>
        int? Index { get; set; }

        IRepeaterStepDescriber StepDescriber { get; }
    }

    internal interface IReadOnlyStepNavigator
    {
        IStepNavigatorFrameBase CurrentStepFrame { get; }

        /// <summary>
        /// Takes a step id and returns step describers in an array, not frames.
        /// </summary>
        IStepBaseDescriber[] GetPreviousSteps(long idStep);

        IStepBaseDescriber[] GetOrderedSteps();

        bool IsLastStep(IStepBaseDescriber stepDescriber);

        bool IsFirstStep(IStepBaseDescriber stepDescriber);

        IEnumerable<IVariableDescriber> GetPreviousStepsVariableDescribers(long idStep);
    }

    internal interface IStepNavigator : IReadOnlyStepNavigator
    {
        IStepNavigatorFrameBase Next();

        IStepNavigatorFrameBase Previous();

        IStepNavigatorDetailsFrame AddDetail();

        IStepNavigatorDetailsFrame EditDetail(int index);
    }
}
