/*
 * Holds one whole-number entry of a text field. The constructors accept only a describer whose
 * input type is Text and whose value type is Number, and they store an IntegerTextItemValue
 * together with the entry's position. SetValue replaces the value and awaits the
 * AsyncPropertyChanged handler only on a real change. GetDataContainerVariable exports the number
 * under the Value key, and Clone, Equals and GetHashCode share the same three fields.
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
    internal class IntegerTextItem : IIntegerTextItem
    {
        private IIntegerTextItemValue _Value;
        private readonly int _Index;
        private IVariableDescriber _VariableDescriber;
        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// The null check precedes the two type checks because those checks read describer
        /// properties. A Text describer with a Float value type fails here with ArgumentException,
        /// as does any other input type.
        /// </summary>
        public IntegerTextItem(IVariableDescriber variableDescriber, int index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(variableDescriber, nameof(variableDescriber)));
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.");
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.ValueType == ModelVariable.ValueTypes.Number, "Wrong variable describer value. Must be a 'Number' type.");
            _VariableDescriber = variableDescriber;
            _Value = new IntegerTextItemValue();
            _Index = index;
        }
        
        /// <summary>
        /// This constructor runs the describer checks of the other constructor first. Then a null
        /// value throws ArgumentNullException, and a non-null value replaces the default one.
        /// </summary>
        public IntegerTextItem(IVariableDescriber variableDescriber, IIntegerTextItemValue value, int index) : this(variableDescriber, index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(value, nameof(value)));

            _Value = value;
        }

        public int Index => _Index;
       
        public IIntegerTextItemValue Value => _Value;
        
        public async Task SetValue(IIntegerTextItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // Setting an equal value, as judged by the new value's Equals, changes nothing and
            // raises no event.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // The property name is passed explicitly, since CallerMemberName would give
                // "SetValue". SetValue completes only after the handler's task completes, and a
                // handler exception surfaces after the field has already changed.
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
            // The describer is shared between clone and source, which keeps Equals' reference
            // comparison of describers true. Handlers are not copied, and a Clone result of the
            // wrong type becomes null and makes the constructor throw.
            return new IntegerTextItem(_VariableDescriber, _Value.Clone() as IIntegerTextItemValue, _Index);
        }
        
        public DataContainerVariable GetDataContainerVariable()
        {
            var result = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
            result.Values[ModelVariable.KeyTypes.Value] = Value.Value;

            return result;
        }
        
        public bool Equals(IIntegerTextItem other)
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
            return Equals(obj as IIntegerTextItem);
        }

        public override int GetHashCode()
        {
            const int prime = 211;//prime number to avoid overlap with other items
            // Example: a value hash of 1 and an index of 1 give 1*211 ^ 1 = 210 after the next
            // line. The IdVariable hash and the inner Value's hash are then mixed in the same way.
            int hash = _Value.GetHashCode();
            hash = (hash * prime) ^ _Index;
            hash = (hash * prime) ^ _VariableDescriber.IdVariable.GetHashCode();
            hash = (hash * prime) ^ _Value.Value.GetHashCode();

            return hash;
        }

        public static bool operator ==(IntegerTextItem a, IIntegerTextItem b)
        {
            // The object casts avoid a recursive call into this operator. Null equals only null,
            // and otherwise the left operand's Equals decides.
            return (((object)a == null) && (b == null)) || ((object)a != null && (a.Equals(b)));
        }

        public static bool operator !=(IntegerTextItem left, IIntegerTextItem right)
        {
            return !(left == right);
        }
    }
}
