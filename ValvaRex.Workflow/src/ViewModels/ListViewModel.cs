/*
 * Presents one list-type workflow variable as a set of code/description choices and keeps the
 * selected code in step with the underlying list item. The constructor loads the choices from the
 * repository in PrOrder order and, for optional fields, puts an empty choice first; Initialize
 * must then be awaited to push the item's stored code through SetValue. User selections go through
 * SetListItemCode into SetValue, which resolves the code against the loaded elements and writes a
 * full ListItemValue back to the item. Validate applies the mandatory and fixed-agenda rules only
 * while the field is enabled.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.ViewModels
{
    internal class ListViewModel: WorkflowViewModel, IListViewModel
    {
        /// <summary>
        /// Selected code; null or empty means nothing is selected, and it can hold a code that is
        /// not among the loaded elements.
        /// </summary>
        private string _CurrentListItemCode;
        /// <summary>
        /// Code to description, filled in PrOrder order with the empty entry first for optional
        /// fields; SetValue takes the first enumerated key as a default.
        /// </summary>
        private Dictionary<string, string> _Items = new Dictionary<string, string>();

        private readonly IListItem _ListItem;
        private readonly IListAgendaItem _AgendaListItem;

        /// <summary>
        /// Loaded elements sorted by PrOrder, used to turn a code into its UiListItem and
        /// description.
        /// </summary>
        private readonly List<Contracts.DTO.IListItem> _CurrentElementsDTO;
        private readonly IListRepository _ListRepository;
        private readonly long _IdCenter;
        private readonly long _IdUser;
        /// <summary>
        /// Passed to the repository so it can evaluate the describer's category filter.
        /// </summary>
        private readonly DataContainer _DataContainerForCategoryFilterEvaluation;

        public ListViewModel(IEnablingStateItem enablingStateItem,
            IListItem listItem,
            IListAgendaItem agendaListItem,
            IListRepository listRepository,
            long idUser,
            long idCenter,
            DataContainer dataContainerForCategoryFilterEvaluation)
            : base(listItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(listItem, nameof(listItem)).IsNotNull();
            Condition.Requires(agendaListItem, nameof(agendaListItem)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(dataContainerForCategoryFilterEvaluation, nameof(dataContainerForCategoryFilterEvaluation)).IsNotNull();

            // The describer must be an IListVariableDescriber, or this cast throws
            // InvalidCastException.
            var varDesc = (IListVariableDescriber) listItem.VariableDescriber;

            _ListItem = listItem;
            _AgendaListItem = agendaListItem;
            _ListRepository = listRepository;
            _IdUser = idUser;
            _IdCenter = idCenter;
            _DataContainerForCategoryFilterEvaluation = dataContainerForCategoryFilterEvaluation;

            InitializeGuidModeProperty(varDesc.GuiMode, agendaListItem);

            _CurrentElementsDTO = listRepository
                .GetItemsList(varDesc.CategoryFilter, _DataContainerForCategoryFilterEvaluation, varDesc.ListCode, _IdUser, _IdCenter)
                .OrderBy(l => l.PrOrder).ToList();

            foreach (var c in _CurrentElementsDTO)
            {
                // Add throws if two elements share a CdCode or if a CdCode is null.
                _Items.Add(c.CdCode, c.DsDescription);
            }

            // Optional fields get an empty choice first: loaded codes A, B become "", A, B. A
            // loaded element whose code is already empty would make the empty Add below throw as a
            // duplicate.
            if (!IsMandatory)
            {
                var prevItems = _Items;
                _Items = new Dictionary<string, string>();
                _Items.Add(string.Empty, string.Empty);

                foreach (var i in prevItems)
                {
                    _Items.Add(i.Key, i.Value);
                }
            }


            //An user can be blocked to change current value (with a fixed current agenda item, IsEnabled will be false and current value will remain equals to the original value)
            _ListItem.AsyncPropertyChanged += OnCurrentItemValueChange;
            // Enabling changes are relayed to listeners as an IsEnabled change.
            _EnablingStateItem.AsyncPropertyChanged += OnCurrentEnablingValueChange;
        }

        /// <summary>
        /// Pushes the item's stored value through InitializeField so a stale or empty code can be
        /// replaced by a default.
        /// </summary>
        public async override Task Initialize()
        {
            await InitializeField(_ListItem.Value);
        }

        public string CurrentListItemCode
        {
            get
            {
                return _CurrentListItemCode;
            }
        }

        /// <summary>
        /// Null when no code is selected or the selected code matches none of the loaded elements.
        /// </summary>
        public Guid? CurrentUiListItem
        {
            get
            {
                if (string.IsNullOrEmpty(_CurrentListItemCode))
                {
                    return null;
                }

                return _CurrentElementsDTO.FirstOrDefault(c => c.CdCode == _CurrentListItemCode)?.UiListItem;
            }
        }

        /// <summary>
        /// While disabled, only null (clearing) is accepted and any other code throws. Setting the
        /// code that is already current does nothing. When the item raises a Value change,
        /// OnCurrentItemValueChange calls back in with the item's code; since SetValue stores the
        /// code before writing the item, a matching code ends here.
        /// </summary>
        public async Task SetListItemCode(string listItemCode)
        {
            if (!IsEnabled && listItemCode != null)
            {
                throw new InvalidOperationException();
            }

            if (_CurrentListItemCode != listItemCode)
            {
                await SetValue(listItemCode);

                await NotifyPropertyChanged(nameof(CurrentListItemCode));

                //With an enabler list call the callback
                if (((IListVariableDescriber)_ListItem.VariableDescriber).IsRecomputingEnabler)
                {
                    // An enabler list changes which other fields are enabled, so the handler is
                    // told to recompute them.
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }

        public bool IsExpandedList
        {
            get
            {
                // Radio input shows every choice at once rather than a drop-down.
                return _ListItem.VariableDescriber.InputType == Enums.Model.ModelVariable.InputTypes.Radio;
            }
        }

        public IReadOnlyDictionary<string, string> Items
        {
            get
            {
                return _Items;
            }
        }

        public bool IsAdditionalDataVisible
        {
            get
            {
                return ((IListVariableDescriber)_ListItem.VariableDescriber).AdditionalDataVisible;
            }
        }

        public bool IsCategoriesVisible
        {
            get
            {
                return ((IListVariableDescriber)_ListItem.VariableDescriber).CategoriesVisible;
            }
        }

        public bool IsDocumentsVisible
        {
            get
            {
                return ((IListVariableDescriber)_ListItem.VariableDescriber).DocumentsVisible;
            }
        }

        public bool IsDetailsVisible
        {
            get
            {
                // Always false for list fields.
                return false;
            }
        }

        public bool IsFixedPlanning
        {
            get
            {
                return _AgendaListItem.IsFixedValue;
            }
        }

        public override IItem GetCurrentItem()
        {
            // Returns a clone so callers cannot change this field's item.
            return _ListItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A disabled field is always valid. The first rule that fails decides the error, and
            // messages use the label, or the name when the label is null.
            if (IsEnabled)
            {
                if (IsMandatory && _ListItem.Value.Equals(new ListItemValue()))
                {
                    return new ViewModelNotValidValidationInfo(_ListItem.VariableDescriber.Name,
                        _ListItem.VariableDescriber.Label,
                        _ListItem.VariableDescriber.IdVariable,
                        _ListItem.VariableDescriber.IdStep,
                        _ListItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[] { new ViewModelValidationError(ValidationMessages.IsMandatory, string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _ListItem.VariableDescriber.Label ?? _ListItem.VariableDescriber.Name)) });
                }

                // A fixed agenda value must be matched exactly by the current item value.
                if (_AgendaListItem.IsFixedValue && !_AgendaListItem.Value.Equals(_ListItem.Value))
                {
                    return new ViewModelNotValidValidationInfo(_ListItem.VariableDescriber.Name,
                            _ListItem.VariableDescriber.Label,
                            _ListItem.VariableDescriber.IdVariable,
                            _ListItem.VariableDescriber.IdStep,
                            _ListItem.VariableDescriber.IdModelRevision,
                            new IViewModelValidationError[] { new ViewModelValidationError(ValidationMessages.MustHaveProgrammedValue, string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.MustHaveProgrammedValue], _ListItem.VariableDescriber.Label ?? _ListItem.VariableDescriber.Name)) });
                }
            }

            return new ViewModelValidValidationInfo(_ListItem.VariableDescriber.Name,
                _ListItem.VariableDescriber.Label,
                _ListItem.VariableDescriber.IdVariable,
                _ListItem.VariableDescriber.IdStep,
                _ListItem.VariableDescriber.IdModelRevision);
        }

        /// <summary>
        /// Awaits every async handler of the base event; CallerMemberName fills in the calling
        /// property's name.
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Value")
            {
               // Re-syncs the selected code from the item. This throws if the field is disabled
               // and the new code is not null.
               await SetListItemCode(_ListItem.Value.Code);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IEnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// An enabled field resolves the code fully through SetValue. A disabled field only records
        /// the code and leaves the item untouched.
        /// </summary>
        private async Task InitializeField(IListItemValue value)
        {
            if (IsEnabled)
            {
                await SetValue(value.Code);

                await Task.FromResult(0);
            }
            else
            {
                _CurrentListItemCode = value.Code;
            }
        }

        /// <summary>
        /// Resolves the code, then writes the item. Example for a mandatory field with Items {A, B}
        /// and a null code: no empty key exists, so the field is enabled and A is selected. With an
        /// empty key present, the null or empty code is kept and the item is cleared.
        /// </summary>
        private async Task SetValue(string listItemCode)
        {
            if (string.IsNullOrEmpty(listItemCode))
            {
                /// Due to empty element list will be 
                /// filter for category when it's defined,
                /// maybe we aren't taking into account that,
                /// checking if empty element exists or not

                var empties = Items.Where(i => string.IsNullOrEmpty(i.Key)).Count();
                if (empties == 0)
                {
                    if (Items.Count > 0 && IsEnabled)
                    {
                        _CurrentListItemCode = Items.ElementAt(0).Key;
                    }
                    else
                    {
                        _CurrentListItemCode = null;
                    }
                }
                else
                {
                    _CurrentListItemCode = listItemCode;
                }
            }
            else
            {
                _CurrentListItemCode = listItemCode;
            }

            if (string.IsNullOrEmpty(_CurrentListItemCode))
            {
                await _ListItem.SetValue(new ListItemValue());
            }
            else
            {
                // An unknown code, such as one removed from the list since it was saved, does not
                // match any element.
                var element = _CurrentElementsDTO.FirstOrDefault(c => c.CdCode == _CurrentListItemCode);

                //Workaround for variables modificated and prev saved value is not referenced anymore
                //This fails every time you changed any list variable element

                //Agregamos esta primera parte para reparar los valores que dejó el workaround y guardar la primer opción
                //    pero solo si es un campo obligatorio

                if (element == null)
                {
                    // A mandatory field falls back to the first loaded element, or is cleared when
                    // none were loaded. _CurrentListItemCode keeps the unknown code either way.
                    if (IsMandatory)
                    { 
                        element = _CurrentElementsDTO.FirstOrDefault();
                        if (element == null)
                        {
                            await _ListItem.SetValue(new ListItemValue());
                        }
                        else
                        {
                            await _ListItem.SetValue(new ListItemValue(element.UiListItem, element.CdCode, element.DsDescription));
                        }
                    }
                    else
                    {
                        // An optional field with an unknown code is cleared.
                        await _ListItem.SetValue(new ListItemValue());
                    }
                    
                }
                else
                {
                    await _ListItem.SetValue(new ListItemValue(element.UiListItem, element.CdCode, element.DsDescription));
                }
            }
        }

        /// <summary>
        /// A list field does nothing when moving to the next step.
        /// </summary>
        public override Task NextCommandAsync()
        {
            return Task.FromResult(0);
        }
    }
}
