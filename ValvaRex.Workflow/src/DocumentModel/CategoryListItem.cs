/*
 * Holds one category-list choice for one variable at a fixed position. The constructors first
 * check that the describer is a list-value or list-value-menu input with text values. After
 * construction the value changes only through SetValue, which awaits the AsyncPropertyChanged
 * handler when the new value differs from the current one. Clone, Equals and the operators all
 * work from the same three pieces of state: value, index and describer. GetDataContainerVariable
 * flattens the value's code, description and classification into a container variable named after
 * the describer.
 */
using System;
using System.Collections.Generic;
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
    internal class CategoryListItem : ICategoryListItem
    {
        /// <summary>
        /// Never null once constructed, because both constructors and SetValue reject null; Equals,
        /// Clone and GetDataContainerVariable depend on that.
        /// </summary>
        ICategoryListItemValue _Value;

        readonly int _Index;

        IVariableDescriber _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }
       
        public CategoryListItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                     .IsNotNull();
            // This runs after the null check, so the describer's properties are safe to read here;
            // if either test fails, an ArgumentException is thrown with the matching message.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescriber, nameof(variableDescriber))
                     .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.CategoryDropDownList ||
                               variableDescriber.InputType == ModelVariable.InputTypes.CategoryRadio, "Wrong variable describer. Must be a 'Category List' type.")
                     .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer. Must be a 'Text' value type.");
            _VariableDescriber = variableDescriber;

            _Value = new CategoryListItemValue();
            _Index = index;
        }

        /// <summary>
        /// The chained constructor validates the describer before the value is checked, and the
        /// default value it creates is then replaced.
        /// </summary>
        public CategoryListItem(IVariableDescriber variableDescriber, ICategoryListItemValue value, int index)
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

        public ICategoryListItemValue Value
        {
            get
            {
                return _Value;
            }
        }

        public async Task SetValue(ICategoryListItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // An equal value is ignored, so no event fires; otherwise the handler is awaited, and
            // the returned task completes only after it does.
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

        /// <summary>
        /// The describer is passed by reference and not copied, which matters because Equals
        /// compares describers by reference. If the value's Clone returns something that is not an
        /// ICategoryListItemValue, the cast yields null and the constructor throws.
        /// </summary>
        public IItem Clone()
        {
            return new CategoryListItem
                (
                        _VariableDescriber,
                        _Value.Clone() as ICategoryListItemValue,
                        _Index
                );
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            // The nested initializer calls the indexer on the Values object that the constructor
            // created rather than assigning a new collection, so the three keys are added to it.
            return new DataContainerVariable
            (
                 _VariableDescriber.Name,
                 _VariableDescriber.InputType.GetValvaRexValue(),
                 _VariableDescriber.ValueType.GetValvaRexValue())
                {
                    Values =
                    {
                        [ModelVariable.KeyTypes.Value] = Value.Code,
                        [ModelVariable.KeyTypes.Dsc] = Value.Description,
                        [ModelVariable.KeyTypes.Classification] = Value.Classification
                    }
                };
        }

        public bool Equals(ICategoryListItem other)
        {
            if (other == null)
            {
                return false;
            }

            // The describer operands are interface-typed, so == here is a reference comparison and
            // not a call to a user-defined operator.
            return
               _Value.Equals(other.Value) &&
               _Index == other.Index &&
               _VariableDescriber == other.VariableDescriber;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ICategoryListItem);
        }

        public override int GetHashCode()
        {
            // Only the describer id is used, so items that differ just in value or index share a
            // hash; equal items hold the same describer reference and therefore the same id.
            return _VariableDescriber.IdVariable.GetHashCode();
        }

        public static bool operator ==(CategoryListItem a, ICategoryListItem b)
        {
            //If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // This is reached only when the references differ: a null left side gives false, and a
            // null right side goes to Equals, which returns false.
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(CategoryListItem left, ICategoryListItem right)
        {
            return !(left == right);
        }
    }
}
