/*
 * Mirrors a nullable whole number between a document item and the UI. The constructor caches the
 * item's number and attaches the item and enabling handlers; Initialize then writes that number
 * back through SetValue, but only for an enabled field. UI input goes through SetTextValue, which
 * updates the cache, stores the item value, notifies listeners and, for recomputing-enabler
 * describers, asks the handler to re-evaluate other fields. Item changes come back through
 * OnCurrentItemValueChange into SetTextValue, and Validate applies the mandatory and fixed-agenda
 * checks to the stored item.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Infrastructure;
using System.Runtime.CompilerServices;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// View model for a nullable whole-number field. It also checks the value against a fixed
    /// planned agenda value.
    /// </summary>
    internal class IntegerTextViewModel : WorkflowViewModel, IIntegerTextViewModel
    {
        private readonly IIntegerTextItem _IntegerTextItem;
        /// <summary>
        /// Cached copy of the item's number, read by CurrentTextValue and compared in SetTextValue;
        /// it is set in the constructor and afterwards only by SetValue.
        /// </summary>
        private int? _CurrentTextValue;
        private readonly bool _AllowScan;
        private readonly IIntegerTextAgendaItem _AgendaIntegerTextItem;

        /// <summary>
        /// As with the list, the base constructor uses integerTextItem before the null checks run.
        /// </summary>
        public IntegerTextViewModel(IEnablingStateItem enablingStateItem, IIntegerTextItem integerTextItem, IIntegerTextAgendaItem integerAgendaTextItem) : base(integerTextItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires<IIntegerTextItem>(integerTextItem, nameof(integerTextItem)).IsNotNull();
            Condition.Requires<IIntegerTextAgendaItem>(integerAgendaTextItem, nameof(integerAgendaTextItem)).IsNotNull();

            // The cast result is not checked, so a describer that is not an
            // IIntegerTextVariableDescriber throws a NullReferenceException when AllowScan is read
            // below.
            var integerTextItemDescriber = integerTextItem.VariableDescriber as IIntegerTextVariableDescriber;

            _IntegerTextItem = integerTextItem;

            // Only the cache is filled here; nothing is written to the item until Initialize runs.
            _CurrentTextValue = _IntegerTextItem.Value.Value;
            _AllowScan = integerTextItemDescriber.AllowScan;

            _AgendaIntegerTextItem = integerAgendaTextItem;

            // Handlers are assigned, not added, so a later view model bound to the same item or
            // enabling state replaces this one.
            _IntegerTextItem.AsyncPropertyChanged = OnCurrentItemValueChange;

            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            this.InitializeGuidModeProperty(integerTextItemDescriber.GuiMode, integerAgendaTextItem);
        }

        public override async Task Initialize()
        {
            // The item's current number is passed back in, so an enabled field stores an item
            // value equal to the one it already held.
            await this.InitializeField(_IntegerTextItem.Value);
        }

        public Boolean AllowScan
        {
            get
            {
                return _AllowScan;
            }
        }


        public int? CurrentTextValue
        {
            get
            {
                return _CurrentTextValue;
            }
        }

        /// <summary>
        /// Read from the agenda item on every call, so it follows later changes to the agenda.
        /// </summary>
        public Boolean IsFixedPlanning
        {
            get
            {
                return _AgendaIntegerTextItem.IsFixedValue;
            }
        }

        /// <summary>
        /// Null may be set while disabled, which clears the field; a number is refused. An
        /// unchanged value returns early, which ends the loop through OnCurrentItemValueChange.
        /// </summary>
        public async Task SetTextValue(int? textValue)
        {
            if (!IsEnabled && textValue.HasValue)
            {
                throw new InvalidOperationException();
            }

            // Nullable comparison: null against 5 counts as a change, while null against null or 5
            // against 5 does not and skips every write and notification.
            if (_CurrentTextValue != textValue)
            {
                await SetValue(textValue);

                await NotifyPropertyChanged(nameof(CurrentTextValue));

                // The cast is not checked here either; this runs only after CurrentTextValue has
                // been announced.
                if ((_IntegerTextItem.VariableDescriber as IIntegerTextVariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }

        public override IItem GetCurrentItem()
        {
            return _IntegerTextItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A disabled field is always valid, whatever value it holds.
            if (IsEnabled)
            {
                // An empty IntegerTextItemValue means nothing was entered.
                if (IsMandatory && _IntegerTextItem.Value.Equals(new IntegerTextItemValue()))
                {
                    return new ViewModelNotValidValidationInfo(
                        _IntegerTextItem.VariableDescriber.Name,
                        _IntegerTextItem.VariableDescriber.Label,
                        _IntegerTextItem.VariableDescriber.IdVariable,
                        _IntegerTextItem.VariableDescriber.IdStep,
                        _IntegerTextItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[]
                        {
                            new ViewModelValidationError(
                                ValidationMessages.IsMandatory,
                                string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _IntegerTextItem.VariableDescriber.Label ?? _IntegerTextItem.VariableDescriber.Name)
                            )
                        }
                    );
                }

                // When the agenda fixes the value, the entered value must equal the planned one
                // exactly; a mismatch gives code 1001. A missing value is caught first by the
                // mandatory check.
                if ( _AgendaIntegerTextItem.IsFixedValue && !(_AgendaIntegerTextItem.Value.Equals(_IntegerTextItem.Value)) )
                {
                    return new ViewModelNotValidValidationInfo(
                        _IntegerTextItem.VariableDescriber.Name,
                        _IntegerTextItem.VariableDescriber.Label,
                        _IntegerTextItem.VariableDescriber.IdVariable,
                        _IntegerTextItem.VariableDescriber.IdStep,
                        _IntegerTextItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[]
                        {
                            new ViewModelValidationError(
                                ValidationMessages.MustHaveProgrammedValue,
                                string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.MustHaveProgrammedValue], _IntegerTextItem.VariableDescriber.Label ?? _IntegerTextItem.VariableDescriber.Name)
                            )
                        }
                    );
                }
            }

            // Reached when the field is disabled or has passed both checks.
            return new ViewModelValidValidationInfo(
                _IntegerTextItem.VariableDescriber.Name,
                _IntegerTextItem.VariableDescriber.Label,
                _IntegerTextItem.VariableDescriber.IdVariable,
                _IntegerTextItem.VariableDescriber.IdStep,
                _IntegerTextItem.VariableDescriber.IdModelRevision
            );
        }

        /// <summary>
        /// Each caller in this class passes the property name through nameof. The subscriber is
        /// awaited, so notifications are delivered one after another.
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
            if(args.PropertyName == nameof(IIntegerTextItem.Value))
            {
                // Uses the nullable number held inside the item value, so an emptied item reaches
                // SetTextValue as null.
                await SetTextValue(_IntegerTextItem.Value.Value);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IEnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private async Task InitializeField(IIntegerTextItemValue integerTextItemValue)
        {
            // A disabled field keeps the number cached by the constructor and leaves the item
            // untouched.
            if (IsEnabled)
            {
                await SetValue(integerTextItemValue.Value);
                await Task.FromResult(0);
            }
        }

        /// <summary>
        /// Null is stored as an empty item value, not as a value holding null.
        /// </summary>
        private async Task SetValue(int? textValue)
        {
            // The cache is set before the item is written, so if that write raises the item's
            // change handler, SetTextValue finds the value unchanged and stops. For example, with
            // the cache at 3, setting 8 updates the cache to 8 first, and the handler's call with
            // 8 returns at once.
            _CurrentTextValue = textValue;

            if (!textValue.HasValue)
            {
                await _IntegerTextItem.SetValue(new IntegerTextItemValue());
            }
            else
            {
                await _IntegerTextItem.SetValue(new IntegerTextItemValue(textValue.Value));
            }
        }
        /// <summary>
        /// Does no work and returns a completed task.
        /// </summary>
        public override Task NextCommandAsync()
        {
            return Task.FromResult(0);
        }
    }
}
