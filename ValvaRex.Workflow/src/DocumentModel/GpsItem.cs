/*
 * Holds one GPS position entry. The constructors accept only a describer whose input type is
 * Location and whose value type is Text, and they keep a GpsItemValue together with the entry's
 * position. SetValue replaces the value and awaits the AsyncPropertyChanged handler only when the
 * new value differs from the stored one. GetDataContainerVariable spreads the position over four
 * keys for formula use, while Clone, Equals and GetHashCode all rely on the value, the index and
 * the describer.
 */
using Conditions;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Infrastructure;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class GpsItem : IGpsItem
    {
        private IGpsItemValue _Value;
        private readonly int _Index;
        private IVariableDescriber _VariableDescriber;
        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// A null describer fails first with ArgumentNullException, before InputType or ValueType
        /// is read. A non-Location input type or a non-Text value type throws ArgumentException.
        /// Only then are the default GpsItemValue and the index stored.
        /// </summary>
        public GpsItem(IVariableDescriber variableDescriber, int index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(variableDescriber, nameof(variableDescriber)));
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.InputType == ModelVariable.InputTypes.GPS, "Wrong variable describer. Must be a 'GPS' type.");
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");
            _VariableDescriber = variableDescriber;
            _Value = new GpsItemValue();
            _Index = index;
        }
        
        /// <summary>
        /// The describer is validated by the chained constructor before this value check runs. The
        /// default value created there is replaced here.
        /// </summary>
        public GpsItem(IVariableDescriber variableDescriber, IGpsItemValue value, int index) : this(variableDescriber, index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(value, nameof(value)));

            _Value = value;
        }

        public int Index => _Index;
        
        public IGpsItemValue Value => _Value;
        
        public async Task SetValue(IGpsItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // Comparison uses the new value's Equals, so an unchanged position causes no
            // assignment and no event.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // nameof(Value) is given explicitly because CallerMemberName would report
                // "SetValue". If the awaited handler throws, the exception reaches the caller
                // while the new value stays stored.
                await NotifyPropertyChanged(nameof(Value));
            }
        }

        public IVariableDescriber VariableDescriber => _VariableDescriber;

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "") 
        { 
            if (AsyncPropertyChanged != null) 
            { 
                await AsyncPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); 
            } 
        }

        public IItem Clone()
        {
            // The describer reference is reused, so a clone compares equal to its source whenever
            // the cloned value equals the original. The as cast yields null for a mismatched clone
            // type, which makes the constructor throw ArgumentNullException.
            return new GpsItem(_VariableDescriber, _Value.Clone() as IGpsItemValue, _Index);
        }
        
        public DataContainerVariable GetDataContainerVariable()
        {
            // Address, Latitude, Longitude and Timestamp are each copied under their own key. The
            // container's name and its type strings come from the describer.
            var result = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
            result.Values[ModelVariable.KeyTypes.Value] = Value.Address;
            result.Values[ModelVariable.KeyTypes.Latitude] = Value.Latitude;
            result.Values[ModelVariable.KeyTypes.Longitude] = Value.Longitude;
            result.Values[ModelVariable.KeyTypes.Timestamp] = Value.Timestamp;

            return result;
        }
        
        public bool Equals(IGpsItem other)
        {
            // quick, discard if other is null
            if (other == null)
            {
                return false;
            }

            // then perform full equals on values
            return _Value.Equals(other.Value) && _Index.Equals(other.Index) && _VariableDescriber == other.VariableDescriber;
        }

        public override bool Equals(object obj)
        {
            // first, descard if instances are not eligible to cast
            return Equals(obj as IGpsItem);
        }

        public override int GetHashCode()
        {
            const int prime = 109;//prime number to avoid overlap with other items
            // Example: a value hash of 1 and an index of 2 give 1*109 ^ 2 = 109 ^ 2 = 111 after
            // the next line. The describer's IdVariable and the value's hash are then folded in
            // again with the same multiplier.
            int hash = _Value.GetHashCode();
            hash = (hash * prime) ^ _Index;
            hash = (hash * prime) ^ _VariableDescriber.IdVariable.GetHashCode();
            hash = (hash * prime) ^ _Value.GetHashCode();

            return hash;
        }

        public static bool operator ==(GpsItem a, IGpsItem b)
        {
            // The object casts keep the null tests as reference checks and avoid re-entering this
            // operator. Null equals only null, and otherwise the left operand's Equals is used.
            return (((object)a == null) && (b == null)) || ((object)a != null && (a.Equals(b)));
        }

        public static bool operator !=(GpsItem left, IGpsItem right)
        {
            return !(left == right);
        }
    }
}
