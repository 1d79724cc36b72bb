using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.Workflow
{
    /// <summary>
    ///     Interprets a repeated step.
    /// </summary>
    internal class StepNavigatorSummaryFrame : StepNavigatorFrameBase, IStepNavigatorSummaryFrame, IStepNavigatorSkippableFrame
    {
        #region Constructor

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="detailsFrame">A repeater detail immutable.</param>
        /// <param name="stepDescriber">A repeated step.</param>
        /// <param name="variableDescribers">A variable list for details.</param>
        public StepNavigatorSummaryFrame(IStepNavigatorDetailsFrame detailsFrame,
                                               IRepeaterStepDescriber stepDescriber,
                                               IEnumerable<IVariableDescriber> variableDescribers)
            : base(variableDescribers)
        {
            detailsFrame.Requires(nameof(detailsFrame))
                        .IsNotNull();

            stepDescriber.Requires(nameof(stepDescriber))
                         .IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescribers, nameof(variableDescribers))
                     .Evaluate(variableDescribers.All(v => v.IdStep == stepDescriber.IdStep))
                     .Evaluate(variableDescribers.All(v => v.IdModelRevision == stepDescriber.IdModelRevision));

            _StepNavigatorDetailsFrame = detailsFrame;
            StepDescriber = stepDescriber;

            _AvailableIndexes = new List<int>();
            _AgendaIndexes = new List<int>();
        }

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="detailsFrame">A repeater detail immutable.</param>
        /// <param name="stepDescriber">A repeated step.</param>
        /// <param name="variableDescribers">A variable list for details.</param>
        /// <param name="availableIndexes">A list of available indexes.</param>
        public StepNavigatorSummaryFrame(IStepNavigatorDetailsFrame detailsFrame,
                                               IRepeaterStepDescriber stepDescriber,
                                               IEnumerable<IVariableDescriber> variableDescribers,
                                               IEnumerable<int> availableIndexes)
            : this(detailsFrame, stepDescriber, variableDescribers)
        {
            availableIndexes.Requires(nameof(availableIndexes))
                            .IsNotNull();

            _AvailableIndexes = availableIndexes.ToList();
        }

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="detailsFrame">A repeater detail immutable.</param>
        /// <param name="agendaIndexes">A list of indexes for repeating.</param>
        /// <param name="stepDescriber">A repeated step.</param>
        /// <param name="variableDescribers">A variable list for details.</param>
        public StepNavigatorSummaryFrame(IEnumerable<int> agendaIndexes,
                                               IStepNavigatorDetailsFrame detailsFrame,
                                               IRepeaterStepDescriber stepDescriber,
                                               IEnumerable<IVariableDescriber> variableDescribers)
            : base(variableDescribers)
        {
            detailsFrame.Requires(nameof(detailsFrame))
                        .IsNotNull();

            stepDescriber.Requires(nameof(stepDescriber))
                         .IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescribers, nameof(variableDescribers))
                     .Evaluate(variableDescribers.All(v => v.IdStep == stepDescriber.IdStep))
                     .Evaluate(variableDescribers.All(v => v.IdModelRevision == stepDescriber.IdModelRevision));

            _StepNavigatorDetailsFrame = detailsFrame;
            StepDescriber = stepDescriber;

            _AvailableIndexes = new List<int>();
            _AgendaIndexes = agendaIndexes.ToList();
        }

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="detailsFrame">A repeater detail immutable.</param>
        /// <param name="stepDescriber">A repeated step.</param>
        /// <param name="variableDescribers">A variable list for details.</param>
        /// <param name="availableIndexes">A list of available indexes.</param>
        /// <param name="agendaIndexes">A list of indexes for repeating.</param>
        public StepNavigatorSummaryFrame(IStepNavigatorDetailsFrame detailsFrame,
                                               IRepeaterStepDescriber stepDescriber,
                                               IEnumerable<IVariableDescriber> variableDescribers,
                                               IEnumerable<int> availableIndexes,
                                               IEnumerable<int> agendaIndexes)
            : this(agendaIndexes, detailsFrame, stepDescriber, variableDescribers)
        {
            availableIndexes.Requires(nameof(availableIndexes))
                            .IsNotNull();

            _AvailableIndexes = availableIndexes.ToList();
        }

        #endregion

        #region Fields

        private readonly IStepNavigatorDetailsFrame _StepNavigatorDetailsFrame;
        private readonly List<int> _AvailableIndexes;
        private readonly List<int> _AgendaIndexes;

        #endregion

        #region Properties

        public int MaxIndex => Math.Max(_AvailableIndexes.DefaultIfEmpty(-1)
                                                         .Max(),
                                        _AgendaIndexes.DefaultIfEmpty(-1)
                                                      .Max());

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
        ///     Gets an optional condition to skip the step.
        /// </summary>
        public ConditionFormula SkipStepCondition => StepDescriber.SkipStepCondition;

        #endregion

        public IStepNavigatorDetailsFrame Add()
        {
            _AvailableIndexes.Add(MaxIndex + 1);
            
            _StepNavigatorDetailsFrame.Index = MaxIndex;
            
            return _StepNavigatorDetailsFrame;
        }

        public IStepNavigatorDetailsFrame Edit(int index)
        {
            Conditions.Condition.WithExceptionOnFailure<KeyNotFoundException>()
                 .Requires(_AvailableIndexes.Any(p => p == index) 
                 || _AgendaIndexes.Any(p => p == index))
                 .IsTrue();

            _StepNavigatorDetailsFrame.Index = index;

            return _StepNavigatorDetailsFrame;
        }

        public void Remove(int index)
        {
            Conditions.Condition.WithExceptionOnFailure<KeyNotFoundException>()
                                .Requires(_AvailableIndexes.Any(p => p == index))
                                .IsTrue();


            _AvailableIndexes.Remove(index);
        }
    }
}
