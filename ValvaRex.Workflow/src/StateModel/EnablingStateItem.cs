/*
 * Holds one on/off state entry tied to a variable describer and a state index, with the flag kept
 * in a separate value object that starts as enabled. Changes go through SetValue, which swaps the
 * value object only when the new one differs and then awaits any AsyncPropertyChanged handler.
 * Clone and the equality members treat two items as equal when their value, index and describer
 * match, with the describer compared by reference.
 */
namespace ValvaRex.Workflow.StateModel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    using Conditions;

    using ValvaRex.Workflow.Describers;
    using ValvaRex.Workflow.Infrastructure;

    /// <summary>
    /// <see cref="IEnablingStateItem"/>
    /// </summary>
    class EnablingStateItem : IEnablingStateItem
    {
        /// <summary>
        /// Equals compares this by reference, and GetHashCode reads its IdVariable, so equal items,
        /// which share this instance, hash alike.
        /// </summary>
        private readonly IVariableDescriber _VariableDescriber;

        private readonly int _Index;

        /// <summary>
        /// Property changed event handler
        /// </summary>
        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// Never null, because both constructors assign it and SetValue rejects null.
        /// </summary>
        private IEnablingStateItemValue _Value;

        ///<summary>
        /// Gets value
        /// </summary>
        public IEnablingStateItemValue Value => _Value;

        /// <summary>
        /// Sets the value
        /// </summary>
        public async Task SetValue(IEnablingStateItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // Equality is asked of the incoming value, so setting an equal but distinct instance
            // keeps the old one and raises no event.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // Awaited after the assignment so that handlers read the new Value.
                await NotifyPropertyChanged(nameof(Value));
            }
        }

        ///<summary>
        /// Gets variable describer
        /// </summary>
        public IVariableDescriber VariableDescriber => _VariableDescriber;

        ///<summary>
        /// Gets index of a state 
        /// </summary>
        public int Index => _Index;

        public EnablingStateItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

            _VariableDescriber = variableDescriber;
            _Index = index;

            // The default is a fresh enabled value; the three-argument constructor chains here and
            // then replaces it.
            _Value = new EnablingStateItemValue();
        }

        public EnablingStateItem(IVariableDescriber variableDescriber, IEnablingStateItemValue value, int index)
            : this(variableDescriber, index)
        {
            Condition.Requires(value, nameof(value)).IsNotNull();
            _Value = value;
        }

        /// <summary>
        /// Clones object
        /// </summary>
        public IStateItem Clone()
        {
            // The clone shares this item's value instance and describer rather than copying them.
            return new EnablingStateItem(_VariableDescriber, _Value, _Index);
        }

        /// <summary>
        /// Checks if object is equals to another
        /// </summary>
        public bool Equals(IEnablingStateItem other)
        {
            if (other == null)
            {
                return false;
            }

            return _Value.Equals(other.Value) && _Index == other.Index &&
                   (object)_VariableDescriber == (object)other.VariableDescriber;
        }

        /// <summary>
        /// Checks if object is equals to another
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IEnablingStateItem);
        }

        /// <summary>
        /// Calculates hash code value for current instance
        /// </summary>
        public override int GetHashCode()
        {
            // Mixes the value, the index and the describer's IdVariable by repeated
            // multiply-by-395 and XOR, using the same fields that Equals compares.
            return (((_Value.GetHashCode() * 395) ^ _Index) * 395 ^
                    _VariableDescriber.IdVariable.GetHashCode()) * 395 ^ _Value.GetHashCode();
        }


        /// <summary>
        /// Checks if object is equals to another
        /// </summary>
        public static bool operator ==(EnablingStateItem a, IEnablingStateItem b) {
            // Two nulls are equal, and a null left side against a non-null right side is unequal;
            // otherwise Equals decides.
            return (object)a == null && b == null || (object)a != null && a.Equals(b);
        }

        /// <summary>
        /// Checks if object is not equals to another
        /// </summary>
        public static bool operator !=(EnablingStateItem left, IEnablingStateItem right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Notifies subscribers that a property has changed
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "") {
            // With no subscribers nothing is raised and the task completes at once.
            if (AsyncPropertyChanged != null) {
                await AsyncPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
