using System.Collections.Generic;
using Conditions;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.Workflow
{
    /// <summary>
    ///     Interprets a step.
    /// </summary>
    internal abstract class StepNavigatorFrameBase : IStepNavigatorFrameBase
    {
        #region Fields

        private IStepNavigatorFrameBase _NextStep;
        private IStepNavigatorFrameBase _PreviousStep;
        private bool _Skipped;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the step id.
        /// </summary>
        public abstract long IdStep { get; }

        /// <summary>
        ///     Gets the step title.
        /// </summary>
        public abstract string Title { get; }

        /// <summary>
        ///     Gets the variable list for the step.
        /// </summary>
        public IEnumerable<IVariableDescriber> VariableDescribers { get; }

        /// <summary>
        ///     Gets the next step.
        /// </summary>
        public virtual IStepNavigatorFrameBase NextStep => _NextStep;

        /// <summary>
        ///     Gets the previous step.
        /// </summary>
        public virtual IStepNavigatorFrameBase PreviousStep => _PreviousStep;

        /// <summary>
        ///     The flag for skipped steps.
        /// </summary>
        public bool Skipped
        {
            get => _Skipped;
            set => _Skipped = value;
        }

        #endregion

        /// <summary>
        ///     Creates a new detail with individual values.
        /// </summary>
        /// <param name="variableDescribers">A variable list for the step.</param>
        protected StepNavigatorFrameBase(IEnumerable<IVariableDescriber> variableDescribers)
        {
            variableDescribers.Requires(nameof(variableDescribers))
                              .IsNotNull();

            VariableDescribers = variableDescribers;
        }

        public void SetPreviousStep(IStepNavigatorFrameBase previousStep)
        {
            _PreviousStep = previousStep;
        }

        public void SetNextStep(IStepNavigatorFrameBase nextStep)
        {
            _NextStep = nextStep;
        }
    }
}
