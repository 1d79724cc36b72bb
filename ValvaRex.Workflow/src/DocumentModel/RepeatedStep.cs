/*
 * Represents one numbered repetition of a repeating step, pairing a repeater describer and an
 * index with the user list values and the entered items. Identity is the describer's step id plus
 * the index, and Equals, GetHashCode and the operators all follow that rule. Clone builds a new
 * repetition with the same describer, index and list values, and items obtained through Clone.
 */
using System;
using ValvaRex.Workflow.Describers;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    class RepeatedStep : StepBase, IRepeatedStep
    {
        private readonly int _Index;
        private readonly IRepeaterStepDescriber _StepDescriber;
        /// <summary>
        /// Not readonly because the setter can replace it, under the same non-null rule as the
        /// constructor.
        /// </summary>
        private IUserListValuesContainers _UserListValuesContainers;
        private readonly IItems _Items;

        #region Constructor

        public RepeatedStep(IRepeaterStepDescriber repeaterStepDescriber, int index, IUserListValuesContainers containers, IItems items)
        {
            Conditions.Condition.Requires(repeaterStepDescriber, "repeaterStepDescriber").IsNotNull();
            Conditions.Condition.Requires(items, "items").IsNotNull();
            Conditions.Condition.Requires(containers, "containers")
                .IsNotNull();
            _StepDescriber = repeaterStepDescriber;
            _Index = index;
            _UserListValuesContainers = containers;
            _Items = items;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Id ignores the index, so all repetitions of one step report the same Id; only Equals
        /// tells them apart.
        /// </summary>
        public override long Id
        {
            get { return _StepDescriber.IdStep; }
        }
        ///<inheritdoc/>
        public override IStepBaseDescriber StepDescriber
        {
            get { return _StepDescriber; }
        }

        public int Index
        {
            get { return _Index; }
        }

        public IUserListValuesContainers UserListValuesContainers
        {
            get { return _UserListValuesContainers;}
            set
            {
                Conditions.Condition.Requires(value,nameof(value)).IsNotNull();
                _UserListValuesContainers = value;
            }
        }

        #endregion
        #region Methods
        ///<inheritdoc/>
        public IItems GetItems()
        {
            return _Items;
        }
        ///<inheritdoc/>
        public override bool Equals(IStepBase other)
        {
            // Only another RepeatedStep can match, so a Step or SummaryStep with the same step id
            // is never equal to a repetition.
            return other != null&&
                   other is RepeatedStep &&
                   StepDescriber.IdStep == ((RepeatedStep)other).StepDescriber.IdStep &&
                   Index == ((RepeatedStep)other).Index;
        }
        ///<inheritdoc/>
        public override int GetHashCode()
        {
            // The long id is XORed with the index and cast to int, so equal repetitions always
            // hash equal; for example id 5 and index 3 give 5 ^ 3 = 6.
            return (int)(StepDescriber.IdStep ^ Index);
        }
        ///<inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as IStepBase);
        }
        ///<inheritdoc/>
        public override IStepBase Clone()
        {
            // The list values container is passed as the same reference, so the copy and the
            // original share it, while the items go through Clone.
            return new RepeatedStep(_StepDescriber, _Index,_UserListValuesContainers, _Items.Clone());
        }
     
        #endregion

        #region operator overload

        public static bool operator ==(RepeatedStep a, IStepBase b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, null) && b == null)
                return true;

            // Return true if the fields match:
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(RepeatedStep a, IStepBase b)
        {
            return !(a == b);
        }

        #endregion
    }
}
