/*
 * Represents a single, non-repeating step that carries its describer, the user list values, the
 * entered items and the date it was created. Equality and hashing use only the describer's step
 * id, so two Step objects for the same step are equal whatever their items or date. Clone keeps
 * the date and the list values reference and clones the items.
 */
using System;
using ValvaRex.Workflow.Describers;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    sealed class Step : StepBase, IStep, IFirstLevelStep
    {
        #region Fields
        private readonly IStepDescriber _StepDescriber;
        private readonly IItems _Items;
        private IUserListValuesContainers _UserListValuesContainers;
        private readonly DateTime _StepDate;
        #endregion

        /// <summary>
        /// Initialize the Step
        /// </summary>
        /// <param name="stepDescriber"></param>
        /// <param name="userListValuesContainers"></param>
        /// <param name="items"></param>
        /// <param name="stepDate">Date of creation of the step</param>
        public Step(IStepDescriber stepDescriber, IUserListValuesContainers userListValuesContainers, IItems items, DateTime stepDate)
        {
            Conditions.Condition.Requires(stepDescriber, "stepDescriber").IsNotNull();
            Conditions.Condition.Requires(items, "items").IsNotNull();
            Conditions.Condition.Requires(userListValuesContainers, "userListValuesContainers")
                .IsNotNull();
            _StepDescriber = stepDescriber;
            _Items = items;
            _UserListValuesContainers = userListValuesContainers;
            _StepDate = stepDate;
        }

        #region properties
        public override long Id
        {
            get { return _StepDescriber.IdStep; }
        }
        ///<inheritdoc/>
        public override IStepBaseDescriber StepDescriber
        {
            get { return _StepDescriber; }
        }

        public IUserListValuesContainers UserListValuesContainers
        {
            get { return _UserListValuesContainers; }
            set {
                // Replacing the list values keeps the constructor's non-null rule; a null value
                // fails the check and the field is left unchanged.
                Conditions.Condition.Requires(value, nameof(value)).IsNotNull();
                _UserListValuesContainers = value; }
        }
        ///<inheritdoc/>
        public DateTime StepDate {
            get {
                return _StepDate;
            }
        }
        #endregion
        #region methods
        ///<inheritdoc/>
        public override IStepBase Clone()
        {
            // The date is carried over, not reset, so a copy reports when the original step was
            // created.
            return new Step(_StepDescriber, _UserListValuesContainers, _Items.Clone(), _StepDate);
        }
        ///<inheritdoc/>
        public override bool Equals(IStepBase other)
        {
            // Only another Step with the same step id matches; a SummaryStep or RepeatedStep with
            // that id does not.
            return other != null && other is Step && _StepDescriber.IdStep == ((Step)other)._StepDescriber.IdStep;
        }
        ///<inheritdoc/>
        public override int GetHashCode()
        {
            // The long id is cast to int, which keeps the low 32 bits in the default unchecked
            // context; equal ids still hash equal.
            return (int)_StepDescriber.IdStep;
        }
        ///<inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as IStepBase);
        }
        ///<inheritdoc/>
        public IItems GetItems()
        {
            return _Items;
        }
        /// <summary>
        /// For a single step the items used in formulas are the same object as the entered items,
        /// unlike a summary step.
        /// </summary>
        public IItems GetItemsForFormulaEvaluation()
        {
            return _Items;
        }

        #endregion
        #region operator overload

        public static bool operator ==(Step a, IStepBase b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, null) && b == null)
                return true;

            // Return true if the fields match:
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(Step a, IStepBase b)
        {
            return !(a == b);
        }

        #endregion
    }
}
