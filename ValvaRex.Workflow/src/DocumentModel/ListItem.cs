/*
 * Holds one entry picked from a list. The constructors accept only a describer with a DropDownList or
 * Radio input type and a Text value type, and they keep a ListItemValue together with the
 * entry's position. SetValue swaps the value and awaits the AsyncPropertyChanged handler only when
 * the value really changes. GetDataContainerVariable exports the chosen entry's code, description
 * and caption. Equality and hashing combine the value, the position and the describer.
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
    internal class ListItem : IListItem
    {
        private IListItemValue _Value;
        private readonly int _Index;
        private IVariableDescriber _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// The null check comes first so that the two type checks can read InputType and ValueType.
        /// Either list input type is accepted, while any other input type, or a value type other
        /// than Text, throws ArgumentException.
        /// </summary>
        public ListItem(IVariableDescriber variableDescriber, int index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(variableDescriber, nameof(variableDescriber)));
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.InputType == ModelVariable.InputTypes.DropDownList || variableDescriber.InputType == ModelVariable.InputTypes.Radio, "Wrong variable describer. Must be a 'List' type.");
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
            _Value = new ListItemValue();
            _Index = index;
        }

        /// <summary>
        /// The describer is validated by the chained constructor, then a null value throws
        /// ArgumentNullException. A non-null value replaces the default ListItemValue.
        /// </summary>
        public ListItem(IVariableDescriber variableDescriber, IListItemValue value, int index) : this(variableDescriber, index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(value, nameof(value)));

            _Value = value;
        }

        public int Index => _Index;

        public IListItemValue Value => _Value;

        public async Task SetValue(IListItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // An equal value, as judged by the new value's Equals, causes no assignment and no
            // notification.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // nameof(Value) is passed because CallerMemberName would give "SetValue". SetValue
                // completes only after the handler's task does, and a handler exception surfaces
                // with the new value already stored.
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
            // The describer instance is shared, so the reference comparison in Equals stays true
            // between a clone and its source. If the value's Clone result is not an
            // IListItemValue, it becomes null and the constructor throws.
            return new ListItem(_VariableDescriber, _Value.Clone() as IListItemValue, _Index);
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            var result = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
            // Three keys are filled: Code and Description come straight from the value, and the
            // Caption key takes the value's UiListItem.
            result.Values[ModelVariable.KeyTypes.Value] = Value.Code;
            result.Values[ModelVariable.KeyTypes.Dsc] = Value.Description;
            result.Values[ModelVariable.KeyTypes.Dsc] = Value.UiListItem;

            return result;
        }
        
        public bool Equals(IListItem other)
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
            return Equals(obj as IListItem);
        }

        public override int GetHashCode()
        {
            const int prime = 461;//prime number to avoid overlap with other items
            // The value's hash enters both first and last, with the index and the describer's
            // IdVariable in between. For example, a value hash of 1 and an index of 0 give 1*461 ^
            // 0 = 461 after the next line.
            int hash = _Value.GetHashCode();
            hash = (hash * prime) ^ _Index;
            hash = (hash * prime) ^ _VariableDescriber.IdVariable.GetHashCode();
            hash = (hash * prime) ^ _Value.GetHashCode();

            return hash;
        }

        public static bool operator ==(ListItem a, IListItem b)
        {
            // The object casts make the null tests plain reference checks, so this operator does
            // not recurse. Two nulls are equal, and otherwise the left operand's Equals decides.
            return (((object)a == null) && (b == null)) || ((object)a != null && (a.Equals(b)));
        }

        public static bool operator !=(ListItem left, IListItem right)
        {
            return !(left == right);
        }
    }
}
