/*
 * Holds one decimal-number entry of a text field. The constructors accept only a describer whose
 * input type is Text and whose value type is Float, and they store a value object together with
 * the entry's position. SetValue replaces the value and awaits the AsyncPropertyChanged handler
 * only when the new value differs, so handlers always see the updated Value. Clone, Equals and
 * GetHashCode all work from the same three fields, and GetDataContainerVariable copies the number
 * under the Value key for formula use.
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
    internal class DoubleTextItem : IDoubleTextItem
    {
        private IDoubleTextItemValue _Value;
        private readonly int _Index;
        private IVariableDescriber _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// Checks run in this order: a null describer throws ArgumentNullException through
        /// Conditions before any of its properties are read. A wrong input type or value type then
        /// throws ArgumentException with the given message. A default DoubleTextItemValue is
        /// created only after all three checks pass.
        /// </summary>
        public DoubleTextItem(IVariableDescriber variableDescriber, int index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(variableDescriber, nameof(variableDescriber)));
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.");
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.ValueType == ModelVariable.ValueTypes.Float, "Wrong variable describer value. Must be a 'Float' type.");

            _VariableDescriber = variableDescriber;
            _Value = new DoubleTextItemValue();
            _Index = index;
        }
        
        /// <summary>
        /// The chained constructor runs the describer checks first, so a bad describer is reported
        /// before a null value. The default value it creates is then replaced by the given one.
        /// </summary>
        public DoubleTextItem(IVariableDescriber variableDescriber, IDoubleTextItemValue value, int index) : this(variableDescriber, index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(value, nameof(value)));

            _Value = value;
        }

        public int Index => _Index;
        
        public IDoubleTextItemValue Value => _Value;
        
        public async Task SetValue(IDoubleTextItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // The incoming value's Equals decides. An equal value leaves the field untouched and
            // raises no event, so setting the same number twice notifies only once.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // The name is passed explicitly because CallerMemberName would otherwise supply
                // "SetValue". Because of the await, SetValue finishes only after the handler's
                // task does, and a handler exception reaches the caller after the field has
                // already changed.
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
            // The describer reference is shared, not copied, which keeps the reference comparison
            // in Equals true between a clone and its source; handlers are not carried over. If the
            // value's Clone returns another type, the as cast yields null and the constructor
            // throws.
            return new DoubleTextItem(_VariableDescriber, _Value.Clone() as IDoubleTextItemValue, Index);
        }
        
        public DataContainerVariable GetDataContainerVariable()
        {
            var result = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
            result.Values[ModelVariable.KeyTypes.Value] = Value.Value;

            return result;
        }

        public bool Equals(IDoubleTextItem other)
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
            return Equals(obj as IDoubleTextItem);
        }

        public override int GetHashCode()
        {
            const int prime = 83;
            // Example: a value hash of 2 and an index of 1 give 2*83 ^ 1 = 166 ^ 1 = 167 after the
            // next line. The describer's IdVariable and the hash of the inner Value are then
            // folded in the same way.
            int hash = _Value.GetHashCode();
            hash = (hash * prime) ^ _Index;
            hash = (hash * prime) ^ _VariableDescriber.IdVariable.GetHashCode();
            hash = (hash * prime) ^ _Value.Value.GetHashCode();

            return hash;
        }

        public static bool operator ==(DoubleTextItem a, IDoubleTextItem b)
        {
            // The object casts make the null tests reference checks, so this operator does not
            // call itself. Two nulls are equal, and a null left side with a non-null right side is
            // not.
            return (((object)a == null) && (b == null)) || ((object)a != null && (a.Equals(b)));
        }

        public static bool operator !=(DoubleTextItem left, IDoubleTextItem right)
        {
            return !(left == right);
        }
    }
}
