/*
 * Keeps a nullable number for a screen field in step with an IDoubleTextItem, caching it in
 * _CurrentTextValue and writing every accepted change back to the item. Screen input enters
 * through SetTextValue, and item changes made elsewhere come back through OnCurrentItemValueChange
 * into the same method, where the equality check on the cached value ends the round trip.
 * Enabling-state changes are passed on as IsEnabled notifications. Validate reads the item and the
 * agenda item to report a missing mandatory value or a mismatch with a fixed planned value.
 * Initialize runs after construction and writes the value back only when the field is enabled.
 */
using Conditions;
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// Screen model for a numeric field, with a required-value check and a check against a fixed
    /// planned value.
    /// </summary>
    internal class DoubleTextViewModel : WorkflowViewModel, IDoubleTextViewModel
    {
        /// <summary>
        /// Holds the stored value; _CurrentTextValue below mirrors it and is what SetTextValue
        /// compares against to detect a real change.
        /// </summary>
        private readonly IDoubleTextItem _DoubleTextItem;
        private double? _CurrentTextValue;
        private readonly bool _AllowScan;
        private readonly IDoubleTextAgendaItem _AgendaDoubleTextItem;

        public DoubleTextViewModel(IEnablingStateItem enablingStateItem, IDoubleTextItem doubleTextItem, IDoubleTextAgendaItem doubleAgendaTextItem) :
            base(doubleTextItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(doubleTextItem, nameof(doubleTextItem)).IsNotNull();
            Condition.Requires(doubleAgendaTextItem, nameof(doubleAgendaTextItem)).IsNotNull();

            // The describer must implement IDoubleTextVariableDescriber; otherwise the cast gives
            // null and reading AllowScan a few lines below throws a NullReferenceException.
            var variableDescriber = doubleTextItem.VariableDescriber as IDoubleTextVariableDescriber;
            _DoubleTextItem = doubleTextItem;
            // Takes the item's value at construction, before Initialize runs, so a disabled field
            // still shows its stored number.
            _CurrentTextValue = _DoubleTextItem.Value.Value;
            // Copied once here, while IsFixedPlanning reads the agenda item on every call.
            _AllowScan = variableDescriber.AllowScan;
            _AgendaDoubleTextItem = doubleAgendaTextItem;
            // Both handlers are assigned, not added, so any handler already set on these items is
            // replaced.
            _DoubleTextItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            InitializeGuidModeProperty(variableDescriber.GuiMode, doubleAgendaTextItem);
        }

        public override async Task Initialize()
        {
            await InitializeField(_DoubleTextItem.Value);
        }


        public bool AllowScan
        {
            get
            {
                return _AllowScan;
            }
        }

        public double? CurrentTextValue
        {
            get
            {
                return _CurrentTextValue;
            }
        }

        public bool IsFixedPlanning
        {
            get
            {
                return _AgendaDoubleTextItem.IsFixedValue;
            }
        }

        public async Task SetTextValue(double? textValue)
        {
            // A disabled field can only be cleared; a number while disabled throws.
            if (!IsEnabled && textValue.HasValue)
            {
                throw new InvalidOperationException();
            }

            var currentValue = _CurrentTextValue;
            var newValue = textValue;

            // Equal values do nothing, which stops the loop when the item's change event calls
            // back in here after SetValue.
            if (currentValue != newValue)
            {
                // For example, SetTextValue(2.5) on an enabled field holding null caches 2.5 and
                // writes 2.5 to the item. The item's change event re-enters with 2.5, finds it
                // equal and returns. Only then is CurrentTextValue raised, followed by the
                // workflow notice if the describer asks for it.
                await SetValue(textValue);
                await NotifyPropertyChanged(nameof(CurrentTextValue));

                var variableDescriber = _DoubleTextItem.VariableDescriber as IDoubleTextVariableDescriber;
                // Only describers marked as recomputing enablers tell the workflow of the change.
                if (variableDescriber.IsRecomputingEnabler == true)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }

        public override IItem GetCurrentItem()
        {
            return _DoubleTextItem.Clone();
        }

        /// <summary>
        /// Checks run only when enabled: an empty mandatory value gives error 1000, and a fixed
        /// planned value that differs gives error 1001. A disabled field is always valid.
        /// </summary>
        public override IViewModelValidationInfo Validate()
        {
            if (IsEnabled == true)
            {
                // This check runs first, so a value that is both empty and different from a fixed
                // planned value reports only the mandatory error. Empty means equal to a default
                // DoubleTextItemValue, which is what SetValue writes for null.
                if (IsMandatory == true && _DoubleTextItem.Value.Equals(new DoubleTextItemValue()) == true)
                {
                    return new ViewModelNotValidValidationInfo(
                        _DoubleTextItem.VariableDescriber.Name,
                        _DoubleTextItem.VariableDescriber.Label,
                        _DoubleTextItem.VariableDescriber.IdVariable,
                        _DoubleTextItem.VariableDescriber.IdStep,
                        _DoubleTextItem.VariableDescriber.IdModelRevision,
                 new IViewModelValidationError[]
                 {
                             new ViewModelValidationError(
                                 ValidationMessages.IsMandatory,
                                 string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory],
                                                _DoubleTextItem.VariableDescriber.Label??_DoubleTextItem.VariableDescriber.Name))
                 });
                }

                // Equality is left to the item value's Equals, so the planned value and the
                // current value are compared as whole item values.
                if (_AgendaDoubleTextItem.IsFixedValue == true &&
                    !_AgendaDoubleTextItem.Value.Equals(_DoubleTextItem.Value))
                {
                    return new ViewModelNotValidValidationInfo(
                        _DoubleTextItem.VariableDescriber.Name,
                        _DoubleTextItem.VariableDescriber.Label,
                        _DoubleTextItem.VariableDescriber.IdVariable,
                        _DoubleTextItem.VariableDescriber.IdStep,
                        _DoubleTextItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[]
                        {
                           new ViewModelValidationError(
                                 ValidationMessages.MustHaveProgrammedValue,
                                 string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.MustHaveProgrammedValue],
                                                _DoubleTextItem.VariableDescriber.Label??_DoubleTextItem.VariableDescriber.Name))
                        }
                        );
                }
            }

            {
                return new ViewModelValidValidationInfo(
                _DoubleTextItem.VariableDescriber.Name,
                _DoubleTextItem.VariableDescriber.Label,
                 _DoubleTextItem.VariableDescriber.IdVariable,
                 _DoubleTextItem.VariableDescriber.IdStep,
                _DoubleTextItem.VariableDescriber.IdModelRevision);
            }
        }

        /// <summary>
        /// Every caller passes the property name explicitly. With no subscriber, the call completes
        /// without raising anything.
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_DoubleTextItem.Value))
            {
                // Changes made to the item elsewhere go through the same path as screen input, so
                // a disabled field receiving a number throws.
                await SetTextValue(_DoubleTextItem.Value.Value);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            // Forwards a change of the enabling item's value as an IsEnabled change, so listeners
            // re-read whether the field accepts input.
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// Because the constructor already cached the item's number, writing it back here leaves
        /// the cache unchanged. Any resulting item event reaches SetTextValue with an equal value
        /// and stops there, so no CurrentTextValue notification is raised. A disabled field skips
        /// the write entirely.
        /// </summary>
        private async Task InitializeField(IDoubleTextItemValue doubleTextItemValue)
        {
            if (IsEnabled == true)
            {
                await SetValue(doubleTextItemValue.Value);
                await Task.FromResult(0);
            }
        }

        /// <summary>
        /// A null value stores a default DoubleTextItemValue, the same empty value that Validate
        /// treats as missing on a mandatory field.
        /// </summary>
        private async Task SetValue(double? textValue)
        {
            // The cached value is set before the item write so the change event triggered by that
            // write finds it equal and returns early.
            _CurrentTextValue = textValue;
            if (textValue.HasValue)
            {
                await _DoubleTextItem.SetValue(new DoubleTextItemValue(textValue.Value));
            }
            else
            {
                await _DoubleTextItem.SetValue(new DoubleTextItemValue());
            }
        }

        /// <summary>
        /// The field has no work on the next command, so an already completed task is returned.
        /// </summary>
        public override Task NextCommandAsync()
        {
            return Task.FromResult(0);
        }
    }
}
