/*
 * Holds one date value for a variable at a fixed position. The constructor accepts only a
 * DateTime input whose value type is Date. SetValue replaces the value and awaits
 * AsyncPropertyChanged only on a change. Clone, Equals and GetHashCode share the value, index and
 * describer, and GetDataContainerVariable exports the inner date under a single key.
 */
using System;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Infrastructure;
using Conditions;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class DateTimeItem : IDateTimeItem
    {
        IDateTimeItemValue _Value;
        readonly int _Index;
        IVariableDescriber _VariableDescriber;

        #region Interface --> IAsyncNotifyPropertyChanged

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        #endregion

        #region Interface --> IDateTimeItem 

        public DateTimeItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                     .IsNotNull();
            // The null check must come first because these tests read the describer's properties;
            // a mismatch in either throws ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescriber, nameof(variableDescriber))
                     .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DateTime, "Wrong variable describer. Must be a 'DateTime' type.")
                     .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Date, "Wrong variable describer value. Must be a 'Date' type.");
            _VariableDescriber = variableDescriber;

            _Value = new DateTimeItemValue();
            _Index = index;
        }

        /// <summary>
        /// The describer is validated through the chained constructor before this null check runs,
        /// and the default DateTimeItemValue is then overwritten.
        /// </summary>
        public DateTimeItem(IVariableDescriber variableDescriber, IDateTimeItemValue value, int index)
            : this(variableDescriber, index)
        {
            Condition.Requires(value, nameof(value))
                     .IsNotNull();

            _Value = value;
        }

        public int Index
        {
            get
            {
                return _Index;
            }
        }

        public IDateTimeItemValue Value
        {
            get
            {
                return _Value;
            }
        }

        public async Task SetValue(IDateTimeItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // Equal values leave the item untouched and silent; a different value is stored before
            // the handler is awaited, so the handler sees the new Value.
            if (!value.Equals(_Value))
            {
                _Value = value;
                await NotifyPropertyChanged(nameof(Value));
            }
        }

        public IVariableDescriber VariableDescriber
        {
            get
            {
                return _VariableDescriber;
            }
        }

        async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {

            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IItem Clone()
        {
            // The describer reference is shared, which Equals requires, and the value is cloned; a
            // cast failure gives null, which the constructor rejects.
            return new DateTimeItem
                    (
                        _VariableDescriber,
                        _Value.Clone() as IDateTimeItemValue,
                        Index
                    );
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            // Writes the inner Value.Value under DateTimeValue through the indexer of the Values
            // object built by the container constructor.
            return new DataContainerVariable
            (
                _VariableDescriber.Name,
                _VariableDescriber.InputType.GetValvaRexValue(),
                _VariableDescriber.ValueType.GetValvaRexValue())
            {
                Values =
                {
                    [ModelVariable.KeyTypes.Value] = Value.Value
                }
            };
        }
        #endregion

        #region Implementation of IEquatable<IDateTimeItem>

        public bool Equals(IDateTimeItem other)
        {
            if (other == null)
            {
                return false;
            }

            // The describer operands are interface-typed, so this is reference equality.
            return
               _Value.Equals(other.Value) &&
               _Index == other.Index &&
                _VariableDescriber == other.VariableDescriber;
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            return Equals(obj as IDateTimeItem);
        }

        public override int GetHashCode()
        {
            // This mixes the value hash, index, describer id and inner value hash. For example,
            // hashes 1, 2, 3 and 4 give 113^2=115, 115*113=12995, 12995^3=12992,
            // 12992*113=1468096, and 1468096^4=1468100.
            return ((_Value.GetHashCode() * 113 ^ _Index) * 113 ^ _VariableDescriber.IdVariable.GetHashCode()) * 113 ^ _Value.Value.GetHashCode();
        }

        #endregion

        #region Operators overload

        public static bool operator ==(DateTimeItem a, IDateTimeItem b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // This is reached only when the references differ, so a null left side returns false
            // and a null right side is rejected inside Equals.
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(DateTimeItem left, IDateTimeItem right)
        {
            return !(left == right);
        }
        #endregion
    }
}
