using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.Workflow
{
    /// <summary>
    ///     Interprets a repeated step.
    /// </summary>
    internal class StepNavigatorDetailsFrame : StepNavigatorFrameBase, IStepNavigatorDetailsFrame
    {
        public int? Index { get; set; }

        public IRepeaterStepDescriber StepDescriber { get; }

        /// <summary>
        ///     Gets the step id.
        /// </summary>
        public override long IdStep => StepDescriber.IdStep;

        /// <summary>
        ///     Gets the step title.
        /// </summary>
        public override string Title => StepDescriber.Title;

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="stepDescriber">A repeated step.</param>
        /// <param name="variableDescribers">A variable list for details.</param>
        public StepNavigatorDetailsFrame(IRepeaterStepDescriber stepDescriber,
                                               IEnumerable<IVariableDescriber> variableDescribers)
            : base(variableDescribers)
        {
            stepDescriber.Requires(nameof(stepDescriber))
                         .IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescribers, nameof(variableDescribers))
                     .Evaluate(variableDescribers.All(v => v.IdStep == stepDescriber.IdStep))
                     .Evaluate(variableDescribers.All(v => v.IdModelRevision == stepDescriber.IdModelRevision));
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescribers, nameof(variableDescribers))
                     .Evaluate(variableDescribers.All(v => !(v is IRepeaterFormulaVariableDescriber)));

            StepDescriber = stepDescriber;
            Index = null;
        }
    }
}
