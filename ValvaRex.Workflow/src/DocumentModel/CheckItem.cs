/*
 * Holds a single checkbox state for one variable at a fixed position. The constructor accepts only
 * a Check input whose value type is Bit. SetValue replaces the value and
 * awaits the AsyncPropertyChanged handler only on a real change. Equality and hashing combine
 * value, index and describer, and GetDataContainerVariable exports the state under one key.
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
    internal class CheckItem : ICheckItem
    {
        ICheckItemValue _Value;

        readonly int _Index;

        IVariableDescriber _VariableDescriber;

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        public CheckItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                     .IsNotNull();
            // Both tests must pass, and either failure throws ArgumentException; the preceding
            // null check lets the describer's properties be read safely.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescriber, nameof(variableDescriber))
                     .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Check, "Wrong variable describer. Must be a 'Check' type.")
                     .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Bit, "Wrong variable describer value. Must be a 'Bit' type.");
            _VariableDescriber = variableDescriber;

            _Value = new CheckItemValue();
            _Index = index;
        }

        /// <summary>
        /// The chained constructor validates the describer first, then this body validates the
        /// value; the CheckItemValue made by the chained call is discarded.
        /// </summary>
        public CheckItem(IVariableDescriber variableDescriber, ICheckItemValue value, int index)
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

        public ICheckItemValue Value
        {
            get
            {
                return _Value;
            }
        }

        public async Task SetValue(ICheckItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // Skipping equal values keeps repeated assignments from raising events; the await
            // makes SetValue finish only after the handler's task does.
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
            // The clone shares the describer reference, so its Equals against the source can
            // succeed; a Clone result of another type becomes null through the cast and is
            // rejected by the constructor.
            return new CheckItem
                  (
                      _VariableDescriber,
                      _Value.Clone() as ICheckItemValue,
                      _Index       
                  );
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            //boolean case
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

        public bool Equals(ICheckItem other)
        {
            if (other == null)
            {
                return false;
            }

            // The describers are compared as interface references, so two separately built
            // describers never match, even with identical content.
            return
               _Value.Equals(other.Value) &&
               _Index == other.Index &&
               _VariableDescriber == other.VariableDescriber;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ICheckItem);
        }

        public override int GetHashCode()
        {
            // The * operator binds tighter than ^, so this is ((value*79)^index)*79^id. For
            // example, value hash 2, index 3 and id hash 5 give 158^3=157, then 157*79=12403, and
            // 12403^5=12406. Products beyond the int range wrap in the default unchecked context.
            return (_Value.GetHashCode() * 79 ^ _Index) * 79 ^ _VariableDescriber.IdVariable.GetHashCode();
        }

        public static bool operator ==(CheckItem a, ICheckItem b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // A null left side gives false here; a null right side reaches Equals, which returns
            // false.
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(CheckItem left, ICheckItem right)
        {
            return !(left == right);
        }
    }
}
