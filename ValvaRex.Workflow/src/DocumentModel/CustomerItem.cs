/*
 * Holds one selected customer record for a variable at a fixed position. The constructor admits
 * only a pop-up-row-register input whose value type is a GUID reference. SetValue swaps the value
 * and awaits AsyncPropertyChanged only when the new value differs. GetDataContainerVariable
 * spreads the value's customer fields over twenty container keys. Equality compares value, index
 * and describer by reference, and hashing mixes the same state.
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
    internal class CustomerItem : ICustomerItem
    {
        #region Private Vars

        ICustomerItemValue _Value;

        readonly int _Index;

        /// <summary>
        /// This is readonly here, unlike in the sibling item types, so the describer is fixed for
        /// the item's lifetime.
        /// </summary>
        readonly IVariableDescriber _VariableDescriber;

        #endregion

        #region Interface ---> IAsyncNotifyPropertyChanged

        public AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }

        #endregion

        #region Interface ---> ICustomerItem

        public ICustomerItemValue Value
        {
            get
            {
                return _Value;
            }
        }

        public async Task SetValue(ICustomerItemValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // The incoming value's Equals decides whether anything changes; when the values are
            // equal, _Value keeps its old instance and no event fires.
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

        public int Index
        {
            get
            {
                return _Index;
            }
        }

        #endregion

        public CustomerItem(IVariableDescriber variableDescriber, int index)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                     .IsNotNull();
            // This runs only after the null check above succeeds, so the InputType and ValueType
            // reads cannot hit a null describer; a failed test throws ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescriber, nameof(variableDescriber))
                     .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Customer, "Wrong variable describer. Must be a 'Customer' type.")
                     .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid, "Wrong variable describer value. Must be a 'Guid' type.");
            _VariableDescriber = variableDescriber;

            _Value = new CustomerItemValue();
            _Index = index;
        }

        public CustomerItem(IVariableDescriber variableDescriber, ICustomerItemValue customerItemValue, int index)
            : this(variableDescriber, index)
        {
            // The describer was already validated by the chained constructor, and a null customer
            // value throws before the default CustomerItemValue is replaced.
            Condition.Requires(customerItemValue, nameof(customerItemValue))
                     .IsNotNull();

            _Value = customerItemValue;
        }

        #region Implementation of IAsyncNotifyPropertyChanged

        async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {            

            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Implementation of IItem

        public IItem Clone()
        {
            // The clone keeps the same describer reference and index and gets a cloned value; a
            // clone result of the wrong type becomes null and fails the constructor's null check.
            return new CustomerItem(_VariableDescriber,
                                    _Value.Clone() as ICustomerItemValue,
                                    Index);
        }

        public DataContainerVariable GetDataContainerVariable()
        {
            // Every key is always written. When RegistryCustomerValue is null, each
            // null-conditional access yields null, so the container gets twenty null entries
            // instead of missing keys.
            return new DataContainerVariable
                (
                    _VariableDescriber.Name,
                    _VariableDescriber.InputType.GetValvaRexValue(),
                    _VariableDescriber.ValueType.GetValvaRexValue())
                {
                    Values =
                    {
                        [ModelVariable.KeyTypes.UiEntity] = _Value.RegistryCustomerValue?.Customer,
                        [ModelVariable.KeyTypes.EntityRevision] = _Value.RegistryCustomerValue?.CustomerRevision,
                        [ModelVariable.KeyTypes.IsPerson] = _Value.RegistryCustomerValue?.IsPerson,
                        [ModelVariable.KeyTypes.DsBusinessName] = _Value.RegistryCustomerValue?.BusinessName,
                        [ModelVariable.KeyTypes.TxFirstName] = _Value.RegistryCustomerValue?.FirstName,
                        [ModelVariable.KeyTypes.TxLastName] = _Value.RegistryCustomerValue?.LastName,
                        [ModelVariable.KeyTypes.TxFullName] = _Value.RegistryCustomerValue?.FullName,
                        [ModelVariable.KeyTypes.CdErpCode] = _Value.RegistryCustomerValue?.Code,
                        [ModelVariable.KeyTypes.TxPhone1] = _Value.RegistryCustomerValue?.PhoneNumber,
                        [ModelVariable.KeyTypes.TxFax1] = _Value.RegistryCustomerValue?.FaxNumber,
                        [ModelVariable.KeyTypes.TxMobile1] = _Value.RegistryCustomerValue?.MobileNumber,
                        [ModelVariable.KeyTypes.TxWebSite] = _Value.RegistryCustomerValue?.WebSite,
                        [ModelVariable.KeyTypes.TxEMail] = _Value.RegistryCustomerValue?.EmailAddress,
                        [ModelVariable.KeyTypes.TxTaxCode] = _Value.RegistryCustomerValue?.TaxCode,
                        [ModelVariable.KeyTypes.TxVatCode] = _Value.RegistryCustomerValue?.VatCode,
                        [ModelVariable.KeyTypes.TxAddress] = _Value.RegistryCustomerValue?.Address,
                        [ModelVariable.KeyTypes.TxZip] = _Value.RegistryCustomerValue?.ZipCode,
                        [ModelVariable.KeyTypes.TxCity] = _Value.RegistryCustomerValue?.City,
                        [ModelVariable.KeyTypes.TxProvince] = _Value.RegistryCustomerValue?.Province,
                        [ModelVariable.KeyTypes.TxCountry] = _Value.RegistryCustomerValue?.Country
                    }
                };
        }

        #endregion

        #region Implementation of IEquatable<ICustomerItem>

        public bool Equals(ICustomerItem other)
        {
            if (other == null)
            {
                return false;
            }

            // The value is compared first through its own Equals; the describer check is a
            // reference comparison because both sides are interface-typed.
            return
               _Value.Equals(other.Value) &&
               _Index == other.Index &&
               _VariableDescriber == other.VariableDescriber;
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            return Equals(obj as ICustomerItem);
        }

        public override int GetHashCode()
        {
            // The value's hash enters twice. With value hash 1, index 2 and id hash 5, the steps
            // are 23^2=21, 21*23=483, 483^5=486, 486*23=11178, and 11178^1=11179. Overflow wraps
            // in the default unchecked context.
            return ((_Value.GetHashCode() * 23 ^ _Index) * 23 ^ _VariableDescriber.IdVariable.GetHashCode()) * 23 ^ _Value.GetHashCode();
        }

        #endregion

        #region Operators overload

        public static bool operator ==(CustomerItem a, ICustomerItem b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // Identical references, including two nulls, have already returned true; otherwise
            // only a non-null left side can yield true, through Equals.
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(CustomerItem left, ICustomerItem right)
        {
            return !(left == right);
        }
        #endregion
    }
}
