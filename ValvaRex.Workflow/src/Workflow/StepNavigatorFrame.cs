using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.Workflow
{
    /// <summary>
    ///     Interprets a step.
    /// </summary>
    internal class StepNavigatorFrame : StepNavigatorFrameBase, IStepNavigatorFrame, IStepNavigatorSkippableFrame
    {
        public IStepDescriber StepDescriber { get; }

        /// <summary>
        ///     Gets the step id.
        /// </summary>
        public override long IdStep => StepDescriber.IdStep;

        /// <summary>
        ///     Gets the step title.
        /// </summary>
        public override string Title => StepDescriber.Title;

        /// <summary>
        ///     Gets an optional condition to skip the step.
        /// </summary>
        public ConditionFormula SkipStepCondition => StepDescriber.SkipStepCondition;

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="stepDescriber">A step.</param>
        /// <param name="variableDescribers">A variable list for the step.</param>
        public StepNavigatorFrame(IStepDescriber stepDescriber,
                                  IEnumerable<IVariableDescriber> variableDescribers)
            : base(variableDescribers)
        {
            stepDescriber.Requires(nameof(stepDescriber))
                              .IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescribers, nameof(variableDescribers))
                     .Evaluate(variableDescribers.All(v => v.IdStep == stepDescriber.IdStep))
                     .Evaluate(variableDescribers.All(v => v.IdModelRevision == stepDescriber.IdModelRevision));

            StepDescriber = stepDescriber;
        }
    }
}
