/*
 * Shows a fixed list variable as a list of codes and keeps the selected code in step with the
 * underlying list item. The constructor copies the describer's codes, adds a leading empty entry
 * for optional fields, picks a starting selection, and hooks callbacks for item and enabling-state
 * changes. SetListItem is the entry point both for the UI and for changes coming back from the
 * item. It writes the code through SetValue, raises CurrentListItem and, for describers flagged
 * IsRecomputingEnabler, notifies the view models handler. Validate rejects an enabled mandatory
 * field whose stored value equals a default FixedListItemValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Infrastructure;
using System.Runtime.CompilerServices;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.ViewModels
{
    internal class FixedListViewModel : WorkflowViewModel, IFixedListViewModel, IExpandableListViewModel
    {
        /// <summary>
        /// Selected code shown to the UI. It is empty for "no choice" on optional lists and null
        /// when a mandatory list has nothing to pick.
        /// </summary>
        private string _CurrentListItem;
        private IFixedListItem _FixedListItem;
        private IFixedListAgendaItem _FixedListAgendaItem;
        /// <summary>
        /// Codes offered to the UI, copied from the describer. Optional lists get an extra empty
        /// entry at index 0.
        /// </summary>
        private List<string> _Items;

        public FixedListViewModel(IEnablingStateItem enablingStateItem, IFixedListItem fixedListItem, IFixedListAgendaItem fixedListAgendaItem) : base(fixedListItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires<IFixedListAgendaItem>(fixedListAgendaItem, nameof(fixedListAgendaItem)).IsNotNull();
            Condition.Requires<IFixedListItem>(fixedListItem, nameof(fixedListItem)).IsNotNull();

            var fixedListItemDescriber = fixedListItem.VariableDescriber as IFixedListVariableDescriber;

            _Items = fixedListItemDescriber.Items.ToList();

            _FixedListItem = fixedListItem;
            _FixedListAgendaItem = fixedListAgendaItem;

            // An enabled mandatory list starts on its first code. A disabled or empty mandatory
            // list leaves the selection null.
            if (IsMandatory)
            {
                if (IsEnabled && _Items.Any())
                {
                    _CurrentListItem = _Items.First();
                }
            }
            else
            {
                // Example: optional describer items ["X","Y"] become ["", "X", "Y"], and the empty
                // code stands for no selection.
                var originalItems = _Items;
                _Items = new List<string>();
                _Items.Add(string.Empty);
                foreach (var item in originalItems)
                {
                    _Items.Add(item);
                }

                _CurrentListItem = string.Empty;
            }

            // These callbacks are assigned, not added, so they replace any handler already set on
            // the item and the enabling state.
            _FixedListItem.AsyncPropertyChanged = OnCurrentItemValueChange;

            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            this.InitializeGuidModeProperty(fixedListItemDescriber.GuiMode, fixedListAgendaItem);
        }

        public override async Task Initialize()
        {
            await this.InitializeField(_FixedListItem.Value);
        }

        public string CurrentListItem
        {
            get
            {
                return _CurrentListItem;
            }
        }

        public async Task SetListItem(string listItemCode)
        {
            // A disabled list rejects any real code, but passing null is still allowed.
            if (!IsEnabled && listItemCode != null)
            {
                throw new InvalidOperationException();
            }

            // Repeating the current code does nothing. This also stops a repeat if writing the
            // item fires its callback with the same code.
            if (listItemCode != _CurrentListItem)
            {
                await SetValue(listItemCode);

                await NotifyPropertyChanged(nameof(CurrentListItem));

                // The handler is told only after the item is written and CurrentListItem has been
                // raised, so it sees the new value.
                if ((_FixedListItem.VariableDescriber as IFixedListVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }

            }
        }

        public IReadOnlyList<string> Items
        {
            get
            {
                return _Items;
            }
        }

        public Boolean IsExpandedList
        {
            get
            {
                // True only for the radio input type; every other input type reports a collapsed
                // list.
                return (_FixedListItem.VariableDescriber as IFixedListVariableDescriber).InputType == ModelVariable.InputTypes.Radio;
            }
        }

        public override IItem GetCurrentItem()
        {
            // Hands out a copy made by Clone, not the instance this view model keeps writing to.
            return _FixedListItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A selection counts as empty when it equals a default FixedListItemValue. Disabled or
            // optional fields always pass.
            if (IsEnabled && IsMandatory && _FixedListItem.Value.Equals(new FixedListItemValue()))
            {
                // The message is formatted with the label, or with the name when the label is
                // null.
                return new ViewModelNotValidValidationInfo(
                    _FixedListItem.VariableDescriber.Name,
                    _FixedListItem.VariableDescriber.Label,
                    _FixedListItem.VariableDescriber.IdVariable,
                    _FixedListItem.VariableDescriber.IdStep,
                    _FixedListItem.VariableDescriber.IdModelRevision,
                    new IViewModelValidationError[]
                    {
                        new ViewModelValidationError(
                                ValidationMessages.IsMandatory,
                                string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _FixedListItem.VariableDescriber.Label ?? _FixedListItem.VariableDescriber.Name)
                        )
                    }
                );
            }

            return new ViewModelValidValidationInfo(
                _FixedListItem.VariableDescriber.Name,
                _FixedListItem.VariableDescriber.Label,
                _FixedListItem.VariableDescriber.IdVariable,
                _FixedListItem.VariableDescriber.IdStep,
                _FixedListItem.VariableDescriber.IdModelRevision
            );
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // AsyncPropertyChanged is a single awaited delegate. Nothing is raised until a
            // listener is assigned, and callers wait for that listener to finish.
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            // Only Value changes are mirrored. The item's Description goes back through
            // SetListItem, so the same enabled check applies.
            if(args.PropertyName == nameof(IFixedListItem.Value))
            {
                await SetListItem(_FixedListItem.Value.Description);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            // Enabling changes only raise IsEnabled; the selection and the stored value are left
            // as they are.
            if (args.PropertyName == nameof(IEnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private async Task InitializeField(IFixedListItemValue fixedListItemValue)
        {
            // A disabled field keeps the selection chosen by the constructor and does not write
            // its stored value back.
            if (IsEnabled)
            {
                await SetValue(fixedListItemValue.Description);
                await Task.FromResult(0);
            }
        }

        private async Task SetValue(string listItemCode)
        {
            // For empty input, a list without an empty entry (mandatory) picks its first code when
            // enabled, e.g. ["A","B"] gives "A"; otherwise the selection becomes null. Lists that
            // have an empty entry keep the empty code.
            if (string.IsNullOrEmpty(listItemCode))
            {
                if (Items.Where(i => string.IsNullOrEmpty(i)).Count() == 0)
                {
                    if (Items.Count > 0 && IsEnabled)
                    {
                        _CurrentListItem = Items.ElementAt(0);
                    }
                    else
                    {
                        _CurrentListItem = null;
                    }
                }
                else
                {
                    _CurrentListItem = listItemCode;
                }
            }
            else
            {
                _CurrentListItem = listItemCode;
            }

            // When there is no selection, the item is cleared to a default FixedListItemValue.
            if (string.IsNullOrEmpty(_CurrentListItem))
            {
                await _FixedListItem.SetValue(new FixedListItemValue());
                return;
            }

            string newListItem = _Items.FirstOrDefault(li => li == _CurrentListItem);

            // A code missing from the list makes the item fall back to the first entry, while
            // _CurrentListItem keeps the requested code. For an optional list that first entry is
            // the empty code.
            if(newListItem == null)
            {
                // this use case occurs with an agenda value is not available any longuer
                newListItem = _Items.FirstOrDefault();

                if (newListItem == null)
                {
                    await _FixedListItem.SetValue(new FixedListItemValue());
                }
                else
                {
                    await _FixedListItem.SetValue(
                        new FixedListItemValue(newListItem)
                        );
                }
            }
            else
            {
                await _FixedListItem.SetValue(
                    new FixedListItemValue(newListItem)
                    );
            }
           
        }

        public override Task NextCommandAsync()
        {
            // There is no step action here, so this returns an already completed task.
            return Task.FromResult(0);    
        }
    }
}
