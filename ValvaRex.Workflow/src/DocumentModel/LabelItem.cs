/*
 * Holds one static label entry. The constructors accept only a describer whose input type is
 * Label and whose value type is Text, and they keep an ILabelItemValue together with the entry's
 * position. SetValue still replaces the value and awaits the AsyncPropertyChanged handler on a
 * change. GetDataContainerVariable carries only the describer's name and types. Clone, Equals and
 * GetHashCode use the value, the index and the describer as the other entries do.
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
    internal class LabelItem : ILabelItem
    {
        private ILabelItemValue _Value;
        private readonly int _Index;
        private IVariableDescriber _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// A null describer throws ArgumentNullException before its properties are read. Any input
        /// type other than Label, or a value type other than Text, throws ArgumentException with
        /// the given message.
        /// </summary>
        public LabelItem(IVariableDescriber variableDescriber, int index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(variableDescriber, nameof(variableDescriber)));
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.InputType == ModelVariable.InputTypes.Label, "Wrong variable describer. Must be a 'Label' type.");
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");
            _VariableDescriber = variableDescriber;
            _Value = new LabelItemValue();
            _Index = index;
        }
        
        /// <summary>
        /// The describer checks of the chained constructor run before the null check on value. The
        /// default LabelItemValue is then overwritten.
        /// </summary>
        public LabelItem(IVariableDescriber variableDescriber, ILabelItemValue value, int index) : this(variableDescriber, index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(value, nameof(value)));

            _Value = value;
        }
        
        public int Index => _Index;
        
        public ILabelItemValue Value => _Value;
        
        public async Task SetValue(ILabelItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // The new value's Equals decides whether anything happens; an equal value leaves the
            // field and the handlers untouched.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // The name is given explicitly because CallerMemberName would report "SetValue".
                // The awaited handler delays SetValue's completion, and its exceptions reach the
                // caller after the assignment.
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
            // The clone reuses the same describer instance, so it equals its source whenever the
            // cloned value equals the original. A Clone result of another type becomes null
            // through the as cast and makes the constructor throw.
            return new LabelItem(_VariableDescriber, _Value.Clone() as ILabelItemValue, _Index);
        }
        
        public DataContainerVariable GetDataContainerVariable()
        {
            // No entries are added to Values, so the exported variable holds only the describer's
            // name, input type and value type.
            return new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
        }
        
        public bool Equals(ILabelItem other)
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
            return Equals(obj as ILabelItem);
        }

        public override int GetHashCode()
        {
            const int prime = 163;//prime number to avoid overlap with other items
            // Example: a value hash of 2 and an index of 3 give 2*163 ^ 3 = 326 ^ 3 = 325 after
            // the next line. The describer's IdVariable and the value's hash are then folded in
            // again.
            int hash = _Value.GetHashCode();
            hash = (hash * prime) ^ _Index;
            hash = (hash * prime) ^ _VariableDescriber.IdVariable.GetHashCode();
            hash = (hash * prime) ^ _Value.GetHashCode();

            return hash;
        }
        
        public static bool operator ==(LabelItem a, ILabelItem b)
        {
            // The object casts keep the null tests from calling this operator again. Two nulls are
            // equal, and otherwise the left operand's Equals is used.
            return (((object)a == null) && (b == null)) || ((object)a != null && (a.Equals(b)));
        }

        public static bool operator !=(LabelItem left, ILabelItem right)
        {
            return !(left == right);
        }
    }
}
