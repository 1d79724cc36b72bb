/*
 * Builds customer agenda items from the latest registry revision of the entity an event points to.
 * The constructor requires a Customer/Guid describer and a revision repository. The event overload
 * accepts exactly one matching event and uses its Guid value to fetch the last revision. It copies
 * that revision's identity, name, contact, tax, address and coordinate fields into a registry
 * customer value. The index overload makes an empty, non-fixed item.
 */
using Conditions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CustomerAgendaItemBuilder : ICustomerAgendaItemBuilder
    {
        #region Fields
        private readonly ICustomerVariableDescriber _VariableDescriber;
        private readonly IEntityRevisionRepository _CustomerRevisionRepository;
        #endregion

        public CustomerAgendaItemBuilder(ICustomerVariableDescriber variableDescriber, IEntityRevisionRepository customerRepository)
        {
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            Condition.Requires(customerRepository, "customerRepository")
                .IsNotNull();
            // A describer of any other input type, or one not holding a Guid, throws
            // ArgumentException here.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Customer,
                    "Wrong variable describer. Must be a 'Customer' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid,
                    "Wrong variable describer value. Must be a 'Guid' type.");

            _VariableDescriber = variableDescriber;
            _CustomerRevisionRepository = customerRepository;
        }

        #region ICustomerAgendaItemBuilder Members
        public async Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Exactly one event is accepted; zero or several throw ArgumentException before
            // First() is reached.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.Count() == 1);

            var eventObject = eventObjects.First();
            // The event must itself be coded Customer with a Guid value, matching the describer.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(eventObject, "eventObject")
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Customer)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Guid);

            // The event's Guid selects the entity, and the repository returns its latest revision.
            // The synchronous call runs on the thread pool so the method can await it.
            var revision = await Task.Run(() => _CustomerRevisionRepository.GetLastEntityRevision(eventObject.UiValue));
            var id = revision.UiEntity;
            var idR = revision.UiEntityRevision;
            var isPerson = revision.IsPerson;
            var businessName = revision.DsBusinessName;
            var firstName = revision.TxFirstName;
            var lastName = revision.TxLastName;
            var fullName = revision.TxFullName;
            var erpCode = revision.CdErpCode;
            var phone = revision.TxPhone1;
            var fax = revision.TxFax1;
            var mobile = revision.TxMobile1;
            var mail = revision.TxEmail;
            var web = revision.TxWebSite;
            var taxCode = revision.TxTaxCode;
            var vatCode = revision.TxVatCode;
            var address = revision.TxAddress;
            var zip = revision.TxZip;
            var city = revision.TxCity;
            var province = revision.TxProvince;
            var country = revision.TxCountry;
            // double.MinValue marks a missing coordinate in the revision. It becomes null here, so
            // a revision with FlLatitude == double.MinValue yields a value with no latitude rather
            // than that extreme number.
            var latitude = revision.FlLatitude != double.MinValue ? (double?)revision.FlLatitude : null;
            var longitude = revision.FlLongitude != double.MinValue ? (double?)revision.FlLongitude : null;
            // The argument order must match the RegistryCustomerValue constructor. Many of these
            // are strings, so a swapped pair would still compile.
            IRegistryCustomerValue customerValue = new RegistryCustomerValue(
                id, idR, isPerson, businessName, firstName, lastName, fullName, erpCode, phone, fax, mobile, mail, web,
                taxCode, vatCode, address, zip, city, province, country, latitude, longitude);
            var agendaItemValue = new CustomerAgendaItemValue(customerValue);

            return new CustomerAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, agendaItemValue);
        }
        /// <summary>
        /// Empty item at the given index with no customer value, not fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            IAgendaItem item = new CustomerAgendaItem(_VariableDescriber, index, false);
            return Task.FromResult(item);
        }
        #endregion
    }
}
