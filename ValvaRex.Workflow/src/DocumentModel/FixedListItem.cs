/*
 * Holds one entry of a list field whose exported data is a single description. The constructors
 * accept only a describer with a DropDownList or Radio input type and a Text value type, and
 * they keep a FixedListItemValue together with the entry's position. SetValue swaps the value and
 * awaits AsyncPropertyChanged only on a real change. Equality and hashing combine the value, the
 * position and the describer, and GetDataContainerVariable exports just the value's Description.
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
    internal class FixedListItem : IFixedListItem
    {
        private IFixedListItemValue _Value;
        private readonly int _Index;
        private IVariableDescriber _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        /// <summary>
        /// Either list input type passes the first check; any other input type throws
        /// ArgumentException, as does a value type other than Text. The null check comes first so
        /// that the later checks can safely read describer properties.
        /// </summary>
        public FixedListItem(IVariableDescriber variableDescriber, int index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(variableDescriber, nameof(variableDescriber)));
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.InputType == ModelVariable.InputTypes.DropDownList || variableDescriber.InputType == ModelVariable.InputTypes.Radio, "Wrong variable describer. Must be a 'List' type.");
            ValidatorExtensions.Evaluate(Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                , variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
            _Value = new FixedListItemValue();
            _Index = index;
        }

        /// <summary>
        /// The describer checks from the chained constructor run first. Only then does a null value
        /// throw ArgumentNullException, and a non-null value overwrites the default one.
        /// </summary>
        public FixedListItem(IVariableDescriber variableDescriber, IFixedListItemValue value, int index) : this(variableDescriber, index)
        {
            ValidatorExtensions.IsNotNull(Condition.Requires(value, nameof(value)));

            _Value = value;
        }

        public int Index => _Index;
        
        public IFixedListItemValue Value => _Value;
        
        public async Task SetValue(IFixedListItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // When the new value equals the current one, both the assignment and the notification
            // are skipped.
            if (!value.Equals(_Value))
            {
                _Value = value;
                // Awaiting ties SetValue's completion to the handler's task. With no handler set,
                // the private method returns at once, and the new value is already stored.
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
            // The clone shares the same describer instance, so Equals between clone and source
            // compares the values and indexes only. If the value's Clone result is not an
            // IFixedListItemValue, the as cast gives null and the constructor throws.
            return new FixedListItem(_VariableDescriber, _Value.Clone() as IFixedListItemValue, _Index);
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            var result = new DataContainerVariable(_VariableDescriber.Name, _VariableDescriber.InputType.GetValvaRexValue(), _VariableDescriber.ValueType.GetValvaRexValue());
            // Only Description is written; this entry type sets no code or caption key.
            result.Values[ModelVariable.KeyTypes.Dsc] = Value.Description;

            return result;
        }

        public bool Equals(IFixedListItem other)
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
            return Equals(obj as IFixedListItem);
        }

        public override int GetHashCode()
        {
            const int prime = 181;//prime number to avoid overlap with other items
            // The value's hash is mixed in twice, first and last, with the index and the
            // describer's IdVariable in between. For example, a value hash of 3 and an index of 0
            // give 3*181 ^ 0 = 543 after the next line.
            int hash = _Value.GetHashCode();
            hash = (hash * prime) ^ _Index;
            hash = (hash * prime) ^ _VariableDescriber.IdVariable.GetHashCode();
            hash = (hash * prime) ^ _Value.GetHashCode();

            return hash;
        }
        
        public static bool operator ==(FixedListItem a, IFixedListItem b)
        {
            // The casts to object keep the null tests from recursing into this operator. Two nulls
            // compare equal, and otherwise the left operand's Equals decides.
            return (((object)a == null) && (b == null)) || ((object)a != null && (a.Equals(b)));
        }

        public static bool operator !=(FixedListItem left, IFixedListItem right)
        {
            return !(left == right);
        }
    }
}
