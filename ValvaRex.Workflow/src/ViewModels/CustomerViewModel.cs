/*
 * Holds a customer choice as an entity revision id and fills display fields for it from the
 * revision repository. A new id arrives through SetUiEntityRevision, through Initialize, or
 * through the customer item's change callback. SetValue stores the id, and UpdateFields then loads
 * the revision off the calling thread, writes a full CustomerItemValue into the item and derives
 * BusinessName, Code and Address before raising change notifications. Because writing the item can
 * call back into OnCurrentItemValueChange, the comparison with the stored id in
 * SetUiEntityRevision keeps a callback carrying the same id from repeating the load. Validate
 * applies the mandatory and fixed agenda value rules, and SetDataContainer rebuilds the category
 * filter.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.ViewModels
{
    internal class CustomerViewModel : WorkflowViewModel, IDataContainerSettable, ICustomerViewModel, IAdditionalDataRelatedViewModel
    {
        /// <summary>
        /// Revision id the view currently shows. SetValue sets it before the repository load
        /// starts, which lets UpdateFields tell when its result has gone stale.
        /// </summary>
        private Guid? _CurrentUiEntityRevision;
        private readonly ICustomerAgendaItem _AgendaCustomerItem;
        private readonly ICustomerItem _CustomerItem;
        private readonly IEntityRevisionRepository _EntityRepository;
        /// <summary>
        /// Not readonly because SetDataContainer replaces it with one built on a new container.
        /// </summary>
        private IFilterData _FilterData;
        /// <summary>
        /// Code, Address and BusinessName are derived in UpdateFields only and are read-only to the
        /// view.
        /// </summary>
        private string _Code;
        private string _Address;
        private string _BusinessName;


        public CustomerViewModel(IEnablingStateItem enablingStateItem, ICustomerItem customerItem, ICustomerAgendaItem agendaCustomerItem, IEntityRevisionRepository entityRepository, DataContainer dataContainerForCategoryFilter) :
            base(customerItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(customerItem, nameof(customerItem)).IsNotNull();
            Condition.Requires(agendaCustomerItem, nameof(agendaCustomerItem)).IsNotNull();
            Condition.Requires(entityRepository, nameof(entityRepository)).IsNotNull();
            Condition.Requires(dataContainerForCategoryFilter, nameof(dataContainerForCategoryFilter)).IsNotNull();

            // The describer is read as ICustomerVariableDescriber for its category filter and GUI
            // mode settings.
            var variableDescriber = customerItem.VariableDescriber as ICustomerVariableDescriber;
            _CustomerItem = customerItem;
            _AgendaCustomerItem = agendaCustomerItem;
            _EntityRepository = entityRepository;
            _FilterData = new FilterData(variableDescriber.CategoryFilter, dataContainerForCategoryFilter);

            // These assignments replace any handler already set on the two items rather than
            // adding to it.
            _CustomerItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            InitializeGuidModeProperty(variableDescriber.GuiMode, agendaCustomerItem);
        }

        public override async Task Initialize()
        {
            // Loads the display fields from the item's current value. InitializeField does nothing
            // while the view model is disabled.
            await InitializeField(_CustomerItem.Value);
        }

        public Guid? CurrentUiEntityRevision
        {
            get
            {
                return _CurrentUiEntityRevision;
            }
        }

        public async Task SetUiEntityRevision(Guid? uiEntityRevision)
        {
            // A disabled view model may only be cleared. Passing any non-null id while disabled
            // throws.
            if (!IsEnabled && uiEntityRevision != null)
            {
                throw new InvalidOperationException();
            }

            var currentValue = _CurrentUiEntityRevision;
            var newValue = uiEntityRevision;

            // Equal ids, including both null, skip the load and all notifications. This is what
            // ends the round trip through the item callback.
            if (currentValue != newValue)
            {
                await SetValue(uiEntityRevision);
                await NotifyPropertyChanged(nameof(CurrentUiEntityRevision));

                var variableDescriber = _CustomerItem.VariableDescriber as ICustomerVariableDescriber;
                // Only describers flagged as recomputing enablers pass the change on to
                // _ViewModelsHandler.
                if (variableDescriber.IsRecomputingEnabler == true)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }

        public string BusinessName
        {
            get
            {
                return _BusinessName;
            }
        }

        public string Code
        {
            get
            {
                return _Code;
            }
        }

        public string Address
        {
            get
            {
                return _Address;
            }
        }

        public bool IsAdditionalDataVisible
        {
            get
            {
                // The visibility flags are read from the describer on every get and are never
                // cached.
                var variableDescriber = _CustomerItem.VariableDescriber as ICustomerVariableDescriber;
                return variableDescriber.AdditionalDataVisible;
            }
        }

        public bool IsCategoriesVisible
        {
            get
            {
                var variableDescriber = _CustomerItem.VariableDescriber as ICustomerVariableDescriber;
                return variableDescriber.CategoriesVisible;
            }
        }

        public bool IsDocumentsVisible
        {
            get
            {
                var variableDescriber = _CustomerItem.VariableDescriber as ICustomerVariableDescriber;
                return variableDescriber.DocumentsVisible;
            }
        }

        public bool IsDetailsVisible
        {
            get
            {
                var variableDescriber = _CustomerItem.VariableDescriber as ICustomerVariableDescriber;
                return variableDescriber.DetailsVisible;
            }
        }


        public bool IsFixedPlanning
        {
            get
            {
                // When true, Validate requires the customer item to hold the same value as the
                // agenda item.
                return _AgendaCustomerItem.IsFixedValue;
            }
        }

        public IFilterData FilterData
        {
            get
            {
                return _FilterData;
            }
        }

        public override IItem GetCurrentItem()
        {
            return _CustomerItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A disabled view model is always valid. When enabled, the mandatory error is checked
            // first and at most one error is returned.
            if (IsEnabled == true)
            {
                // An empty choice is detected by equality with a default CustomerItemValue.
                if (_CustomerItem.Value.Equals(new CustomerItemValue()) == true && IsMandatory == true)
                {
                    return new ViewModelNotValidValidationInfo(
                        _CustomerItem.VariableDescriber.Name,
                        _CustomerItem.VariableDescriber.Label,
                        _CustomerItem.VariableDescriber.IdVariable,
                        _CustomerItem.VariableDescriber.IdStep,
                        _CustomerItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[]
                        {
                             new ViewModelValidationError(
                                 ValidationMessages.IsMandatory,
                                 string.Format( ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory],
                                                _CustomerItem.VariableDescriber.Label??_CustomerItem.VariableDescriber.Name))
                        });
                }

                // With a fixed agenda value, any customer other than the agenda's is an error, and
                // this includes an empty choice on a non-mandatory field.
                if (_AgendaCustomerItem.IsFixedValue == true &&
                    !_AgendaCustomerItem.Value.Equals(_CustomerItem.Value))
                {
                    return new ViewModelNotValidValidationInfo(
                        _CustomerItem.VariableDescriber.Name,
                        _CustomerItem.VariableDescriber.Label,
                        _CustomerItem.VariableDescriber.IdVariable,
                        _CustomerItem.VariableDescriber.IdStep,
                        _CustomerItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[]
                        {
                                 new ViewModelValidationError(
                                        ValidationMessages.MustHaveProgrammedValue,
                                        string.Format( ValidationMessages.ValidationCodesAndMessages[ValidationMessages.MustHaveProgrammedValue],
                                                _CustomerItem.VariableDescriber.Label??_CustomerItem.VariableDescriber.Name))
                        });
                }
            }

            {
                return new ViewModelValidValidationInfo(
                _CustomerItem.VariableDescriber.Name,
                _CustomerItem.VariableDescriber.Label,
                 _CustomerItem.VariableDescriber.IdVariable,
                 _CustomerItem.VariableDescriber.IdStep,
                _CustomerItem.VariableDescriber.IdModelRevision);
            }
        }

        private async Task UpdateFields(Guid? entityRevision)
        {
            // Both null and Guid.Empty count as no choice and go to the clearing branch.
            if (entityRevision != null && entityRevision != Guid.Empty && entityRevision != null)
            {
                // The repository call runs on the thread pool so the caller's thread is not held
                // during the lookup.
                var entity = await Task.Run(() => _EntityRepository.GetEntityRevision(entityRevision.Value));

                // If another id was stored while the load was awaited, the newer call owns the
                // fields and this result is dropped. For example, if A is chosen and then B, and
                // A's load finishes last, A's data is discarded.
                if (_CurrentUiEntityRevision != entityRevision)
                {
                    return;
                }

                await _CustomerItem.SetValue(new CustomerItemValue(new RegistryCustomerValue(
                        entity.UiEntity,
                        entity.UiEntityRevision,
                        entity.IsPerson,
                        entity.DsBusinessName,
                        entity.TxFirstName,
                        entity.TxLastName,
                        entity.TxFullName,
                        entity.CdErpCode,
                        entity.TxPhone1,
                        entity.TxFax1,
                        entity.TxMobile1,
                        entity.TxEmail,
                        entity.TxWebSite,
                        entity.TxTaxCode,
                        entity.TxVatCode,
                        entity.TxAddress,
                        entity.TxZip,
                        entity.TxCity,
                        entity.TxProvince,
                        entity.TxCountry,
                        entity.FlLatitude,
                        entity.FlLongitude)));
            }
            else
            {
                // Clearing writes an empty value to the item. Code and Address then come out null
                // below through the ?. operators.
                await _CustomerItem.SetValue(new CustomerItemValue());
                _BusinessName = string.Empty;
            }

            if (_CustomerItem.Value.RegistryCustomerValue != null)
            {
                // A person shows the full name and anyone else shows the business name.
                if (_CustomerItem.Value.RegistryCustomerValue.IsPerson == true)
                {
                    _BusinessName = _CustomerItem.Value.RegistryCustomerValue.FullName;
                }
                else
                {
                    _BusinessName = _CustomerItem.Value.RegistryCustomerValue.BusinessName;
                }
            }

            _Code = _CustomerItem.Value.RegistryCustomerValue?.Code;

            // Non-empty parts are joined in the order address, city, zip, country, each followed
            // by ", " except the country. For example, "Via Roma 1", "Milano", an empty zip and
            // "IT" give "Via Roma 1, Milano, IT".
            _Address = ((!string.IsNullOrEmpty(_CustomerItem.Value.RegistryCustomerValue?.Address)) ? _CustomerItem.Value.RegistryCustomerValue.Address + ", " : string.Empty) +
                        ((!string.IsNullOrEmpty(_CustomerItem.Value.RegistryCustomerValue?.City)) ? _CustomerItem.Value.RegistryCustomerValue.City + ", " : string.Empty) +
                        ((!string.IsNullOrEmpty(_CustomerItem.Value.RegistryCustomerValue?.ZipCode)) ? _CustomerItem.Value.RegistryCustomerValue.ZipCode + ", " : string.Empty) +
                        ((!string.IsNullOrEmpty(_CustomerItem.Value.RegistryCustomerValue?.Country)) ? _CustomerItem.Value.RegistryCustomerValue.Country : string.Empty);

            // When every part is empty, Address is null rather than an empty string.
            if (_Address == string.Empty)
            {
                _Address = null;
            }

            await NotifyPropertyChanged(nameof(BusinessName));
            await NotifyPropertyChanged(nameof(Code));
            await NotifyPropertyChanged(nameof(Address));
        }

        /// <summary>
        /// Each handler is awaited in turn. With no subscriber this does nothing, and callers
        /// always pass the property name explicitly.
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            // Only changes to the item's Value are forwarded. They go through SetUiEntityRevision,
            // so its enabled check and equality check both apply.
            if (args.PropertyName == nameof(_CustomerItem.Value))
            {
                await SetUiEntityRevision(_CustomerItem.Value.RegistryCustomerValue?.CustomerRevision).ConfigureAwait(false);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            // A change to the enabling item's Value is re-announced as a change of IsEnabled.
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private async Task InitializeField(ICustomerItemValue customerItemValue)
        {
            // When disabled, the id and the derived fields stay unset.
            if (IsEnabled == true)
            {
                await SetValue(customerItemValue.RegistryCustomerValue?.CustomerRevision);
            }
        }

        private async Task SetValue(Guid? uiEntityRevision)
        {
            // The id must be stored before the load is awaited, because the stale check in
            // UpdateFields compares against it.
            _CurrentUiEntityRevision = uiEntityRevision;

            await UpdateFields(_CurrentUiEntityRevision);
        }

        public override Task NextCommandAsync()
        {
            // There is no next-step work for this view model, so it returns an already completed
            // task.
            return Task.FromResult(0);
        }

        public void SetDataContainer(DataContainer filterDataContainer)
        {
            Condition.Requires(filterDataContainer).IsNotNull();

            // The category filter still comes from the describer. Only the data container changes.
            _FilterData = new FilterData((_CustomerItem.VariableDescriber as ICustomerVariableDescriber).CategoryFilter, filterDataContainer);
        }
    }
}
