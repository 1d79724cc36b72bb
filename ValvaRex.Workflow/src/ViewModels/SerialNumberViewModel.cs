/*
 * Keeps the serial number entered for one workflow step, checks it with a validation formula when
 * one is configured, and writes the accepted value into the step's item. New values come from
 * SetSerialNumber or from the item's own change callback, which calls SetSerialNumber. Both go
 * through SetSerialNumberInternal. That method wraps the raw value in a SerialNumberValidatable
 * and, when the describer's validate formula has an implementation, runs the formula against a
 * data container built from previous steps. The formula result can replace the value, add a
 * message and status, and ask to move on automatically. Initialize must run before SetSerialNumber
 * or Validate, since it creates the first SerialNumberValidatable that both dereference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using Conditions;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Enums.ErrorCodes.ValidationCodes;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// Validate applies three checks in order and returns at the first failure: the agenda's fixed
    /// value, then the mandatory flag, then the formula status.
    /// </summary>
    internal class SerialNumberViewModel : WorkflowViewModel, ISerialNumberViewModel
    {
        /// <summary>
        /// Replaced rather than changed: every new value and every formula run creates a new
        /// instance. It stays null until Initialize runs.
        /// </summary>
        private SerialNumberValidatable _CurrentSerialNumber;
        private readonly ISerialNumberAgendaItem _AgendaSerialNumberItem;
        private readonly ISerialNumberItem _SerialNumberItem;
        private readonly IFormula       _Formula;
        private readonly IDataContainerBuilder _DataContainerBuilder;
        /// <summary>
        /// The previous steps and their variable describers are handed to the data container
        /// builder, so the validate formula can read earlier values.
        /// </summary>
        private readonly IStepBaseDescriber[] _PreviousSteps;
        private readonly IEnumerable<IVariableDescriber> _PreviousVariableDescribers;
        private readonly ICommonStep _CurrentStep;

        /// <summary>
        /// Assigning the callbacks with = replaces any handler already set on the serial number
        /// item and on the enabling item.
        /// </summary>
        public SerialNumberViewModel(IEnablingStateItem enablingStateItem, ISerialNumberItem serialNumberItem,
            ISerialNumberAgendaItem serialNumberAgendaItem, IFormula formula, IDataContainerBuilder dataContainerBuilder,
            IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers, ICommonStep currentStep) : base(serialNumberItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(serialNumberItem, nameof(serialNumberItem)).IsNotNull();
            Condition.Requires(serialNumberAgendaItem, nameof(serialNumberAgendaItem)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(dataContainerBuilder, nameof(dataContainerBuilder)).IsNotNull();
            Condition.Requires(previousSteps, nameof(previousSteps)).IsNotNull();
            Condition.Requires(previousVariableDescribers, nameof(previousVariableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();

            // The describer must implement ISerialNumberVariableDescriber, because its GuiMode is
            // read below without a null check.
            var serialNumberVariableDescriber = serialNumberItem.VariableDescriber as ISerialNumberVariableDescriber;

            _AgendaSerialNumberItem = serialNumberAgendaItem;
            _SerialNumberItem = serialNumberItem;
            _Formula = formula;
            _DataContainerBuilder = dataContainerBuilder;
            _PreviousSteps = previousSteps;
            _PreviousVariableDescribers = previousVariableDescribers;
            _CurrentStep = currentStep;
            _SerialNumberItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;
            InitializeGuidModeProperty(serialNumberVariableDescriber.GuiMode);
        }

        /// <summary>
        /// Used when the value comes from a quick serial number scan. The barcode must be
        /// non-empty, which makes IsLinkedToQuickSerialNumber true.
        /// </summary>
        public SerialNumberViewModel(IEnablingStateItem enablingStateItem, ISerialNumberItem serialNumberItem,
            ISerialNumberAgendaItem serialNumberAgendaItem, string quickSnScannedBarcode, IFormula formula, 
            IDataContainerBuilder dataContainerBuilder, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers, ICommonStep currentStep) : this(enablingStateItem,
            serialNumberItem, serialNumberAgendaItem, formula, dataContainerBuilder,  
            previousSteps, previousVariableDescribers, currentStep)
        {
            Condition.Requires(quickSnScannedBarcode, nameof(quickSnScannedBarcode)).IsNotNullOrEmpty();
            QuickSnScannedBarcode = quickSnScannedBarcode;
        }


        /// <summary>
        /// GoToNextStep is set only from a formula result, so the automatic move happens here only
        /// when the formula ran during initialization and asked for it.
        /// </summary>
        public override async Task Initialize()
        {
            await InitializeField(_SerialNumberItem.Value);
            if (_CurrentSerialNumber != null && _CurrentSerialNumber.GoToNextStep)
            {
                await _AutomaticNextHandler.NotifyAutomaticNext(this, false);
            }
        }


        public string QuickSnScannedBarcode { get; }

        public string ProposedSerialNumber => _AgendaSerialNumberItem.Value.Value;

        public string CurrentSerialNumber => _CurrentSerialNumber?.CurrentSerialNumber;

        public bool IsFixedPlanning => _AgendaSerialNumberItem.IsFixedValue;

        /// <summary>
        /// Validation is needed only when the formula's ValueType is not None. Without a formula,
        /// the wrapper copies the value and sets Status to OK, and ValidateSerialNumber does
        /// nothing. With a formula, ValidateSerialNumber swaps in the formula's output, so the
        /// stored value is what the formula returned. For example, if the formula returns "AB-1"
        /// for "ab1", the item receives "AB-1".
        /// </summary>
        private async Task SetSerialNumberInternal(string serialNumber)
        {
            var so_validate = ((ISerialNumberVariableDescriber)_SerialNumberItem.VariableDescriber).ValidateFormula;

            _CurrentSerialNumber = new SerialNumberValidatable(serialNumber, so_validate.ValueType != ImplementationTypes.None);
            ValidateSerialNumber(_CurrentSerialNumber);
            // A null or empty result is stored as an empty SerialNumberItemValue rather than as an
            // empty string.
            if (string.IsNullOrEmpty(_CurrentSerialNumber?.CurrentSerialNumber))
            {
                await _SerialNumberItem.SetValue(new SerialNumberItemValue());
            }
            else
            {
                await _SerialNumberItem.SetValue(new SerialNumberItemValue(_CurrentSerialNumber.CurrentSerialNumber));
            }
        }

        public async Task SetSerialNumber(string serialNumber)
        {
            // Null is accepted even on a disabled field, so a value can always be cleared. Any
            // other value on a disabled field throws.
            if (!IsEnabled && serialNumber != null)
            {
                throw new InvalidOperationException();
            }

            // The comparison is with the value after validation. If a formula turned "ab1" into
            // "AB-1", entering "ab1" again runs validation again. A re-entrant call from the item
            // callback with the already stored string stops here.
            if (_CurrentSerialNumber.CurrentSerialNumber != serialNumber)
            {
                await SetSerialNumberInternal(serialNumber);
                await NotifyPropertyChanged(nameof(CurrentSerialNumber));
                if (_CurrentSerialNumber.GoToNextStep)
                {
                    // The recomputing flag is passed on so the handler knows whether dependent
                    // values may still change.
                    await _AutomaticNextHandler.NotifyAutomaticNext(this, ((ISerialNumberVariableDescriber)_SerialNumberItem.VariableDescriber).IsRecomputingEnabler);
                }

                // Recomputing-enabler fields tell the view models handler, so that dependent view
                // models can recompute from the new value.
                if (((ISerialNumberVariableDescriber)_SerialNumberItem.VariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
            
        }


        public bool IsLinkedToQuickSerialNumber => !string.IsNullOrEmpty(QuickSnScannedBarcode);

        public OnValidateStatus? ValidationStatus => _CurrentSerialNumber?.Status;

        public string ValidationMessage => _CurrentSerialNumber?.ValidationMessage;

        /// <summary>
        /// Returns a clone, so callers cannot change the item this view model writes to.
        /// </summary>
        public override IItem GetCurrentItem()
        {
            return _SerialNumberItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            if (IsEnabled && _AgendaSerialNumberItem.IsFixedValue)
            {
                // This check applies only when a serial number is present. An empty value on a
                // fixed field is left to the mandatory check below.
                if (!string.IsNullOrEmpty(_CurrentSerialNumber?.CurrentSerialNumber) && !_SerialNumberItem.Value.Equals(_AgendaSerialNumberItem.Value))
                {
                    return new ViewModelNotValidValidationInfo(_SerialNumberItem.VariableDescriber.Name, _SerialNumberItem.VariableDescriber.Label,
                        _SerialNumberItem.VariableDescriber.IdVariable,
                        _SerialNumberItem.VariableDescriber.IdStep,
                        _SerialNumberItem.VariableDescriber.IdModelRevision, new[]
                        {
                            new ViewModelValidationError((int)ViewModelValidationCode.InvalidValueOnFixedValue,
                                string.Format(ValidationMessages.ValidationCodesAndMessages[
                                        (int)ViewModelValidationCode.InvalidValueOnFixedValue],
                                    _SerialNumberItem.VariableDescriber.Label ?? _SerialNumberItem.VariableDescriber.Name))
                        });
                }
            }

            if (IsMandatory && _SerialNumberItem.Value.Equals(new SerialNumberItemValue()) && IsEnabled)
            {
                return new ViewModelNotValidValidationInfo(_SerialNumberItem.VariableDescriber.Name, _SerialNumberItem.VariableDescriber.Label,
                    _SerialNumberItem.VariableDescriber.IdVariable,
                    _SerialNumberItem.VariableDescriber.IdStep,
                    _SerialNumberItem.VariableDescriber.IdModelRevision, new[]
                    {
                        new ViewModelValidationError((int)ViewModelValidationCode.InvalidMandatoryValue, 
                            string.Format(ValidationMessages.ValidationCodesAndMessages[(int)ViewModelValidationCode.InvalidMandatoryValue],
                                _SerialNumberItem.VariableDescriber.Label ?? _SerialNumberItem.VariableDescriber.Name))
                    });
            }

            // Status is still null when the field was disabled at Initialize and never set. The
            // formula then runs here, on demand. Without a formula the status stays null and the
            // field counts as valid.
            if (_CurrentSerialNumber.Status == null)
            {
                ValidateSerialNumber(_CurrentSerialNumber);
            }

            if (_CurrentSerialNumber.Status == OnValidateStatus.ERROR)
            {
                return new ViewModelNotValidValidationInfo(_SerialNumberItem.VariableDescriber.Name, _SerialNumberItem.VariableDescriber.Label,
                    _SerialNumberItem.VariableDescriber.IdVariable,
                    _SerialNumberItem.VariableDescriber.IdStep,
                    _SerialNumberItem.VariableDescriber.IdModelRevision, new[]
                    {
                        new ViewModelValidationError((int)ViewModelValidationCode.InvalidSerialNumberValueFromFormula,
                            string.Format(ValidationMessages.ValidationCodesAndMessages[
                                    (int)ViewModelValidationCode.InvalidSerialNumberValueFromFormula],
                                _SerialNumberItem.VariableDescriber.Label ?? _SerialNumberItem.VariableDescriber.Name))
                    });
            }

            return new ViewModelValidValidationInfo(_SerialNumberItem.VariableDescriber.Name, _SerialNumberItem.VariableDescriber.Label,
                    _SerialNumberItem.VariableDescriber.IdVariable,
                    _SerialNumberItem.VariableDescriber.IdStep,
                    _SerialNumberItem.VariableDescriber.IdModelRevision);
        }

        /// <summary>
        /// CallerMemberName supplies the caller's name when no property name is passed. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        private async Task NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Any change to the item's Value goes back through SetSerialNumber, so a non-null value
        /// arriving while the field is disabled throws InvalidOperationException.
        /// </summary>
        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_SerialNumberItem.Value))
            {
                await SetSerialNumber(_SerialNumberItem.Value.Value);
            }
        }

        /// <summary>
        /// A change in the enabling item is passed on as an IsEnabled change, so bound views can
        /// refresh their enabled state.
        /// </summary>
        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// The placeholder (null, needs validation) makes sure _CurrentSerialNumber is never null
        /// after this point. If the field is disabled, the stored value is not loaded, and its
        /// Status stays null until Validate runs the formula.
        /// </summary>
        private async Task InitializeField(ISerialNumberItemValue value)
        {
            _CurrentSerialNumber = new SerialNumberValidatable(null, true);
            if (IsEnabled)
            {
                await SetSerialNumberInternal(value.Value);
            }
        }

        /// <summary>
        /// This method only runs when the wrapper still needs validation and a formula exists. It
        /// stores its result in the _CurrentSerialNumber field, not in the argument passed in.
        /// </summary>
        private void ValidateSerialNumber(SerialNumberValidatable serialNumber)
        {
            var describer = _SerialNumberItem.VariableDescriber as ISerialNumberVariableDescriber;
            var formula   = describer.ValidateFormula;
            DataContainer dataContainer;
            if (serialNumber.ValidationNeeded && formula.ValueType != ImplementationTypes.None)
            {

                // Recomputing enablers get a container built without the current step. The other
                // fields also pass the current step.
                if (((ISerialNumberVariableDescriber)_SerialNumberItem.VariableDescriber).IsRecomputingEnabler)
                {
                    dataContainer = _DataContainerBuilder.CreateForRecomputingValidateFormula(_PreviousSteps, _PreviousVariableDescribers);
                }
                else
                {
                    dataContainer = _DataContainerBuilder.CreateForValidateFormula(_PreviousSteps, _PreviousVariableDescribers, _CurrentStep);
                }

                OnValidateEventResult result = null;
                try
                {
                    result = _Formula.ExecuteVariableValidateEventExpression(formula, dataContainer,
                        new VariableEventArguments
                        {
                            CurrentValue = serialNumber.SerialNumberBeforeValidation,
                            VariableKey = KeyTypes.Value,
                            VariableName = _SerialNumberItem.VariableDescriber.Name
                        });
                }
                catch (Exception e)
                {
                    // Any failure inside the formula engine is rethrown with the formula and the
                    // variable's id and name, so the caller can tell which variable's formula
                    // failed.
                    throw new WorkflowVariableFormulaMalformedException(formula, describer.IdVariable, describer.Name, e);
                }
                    
                // The result constructor marks ValidationNeeded as false, so later Validate calls
                // reuse this status instead of running the formula again.
                _CurrentSerialNumber = new SerialNumberValidatable(_CurrentSerialNumber.CurrentSerialNumber, result);

            }
        }

        /// <summary>
        /// Serial numbers need no work when moving to the next step. Their value is already in the
        /// item.
        /// </summary>
        public override async Task NextCommandAsync()
        {
            await Task.FromResult(0);
        }
    }

    /// <summary>
    /// Immutable snapshot of one serial number and its validation outcome. Either it needs no
    /// validation and holds the value with OK, or it holds a formula result.
    /// </summary>
    internal class SerialNumberValidatable
    {
        public string CurrentSerialNumber { get; }
        public string SerialNumberBeforeValidation { get; }
        public bool ValidationNeeded { get; }
        public bool Validated { get; }
        public string ValidationMessage { get; }
        public OnValidateStatus? Status { get; }
        public bool GoToNextStep { get; }

        /// <summary>
        /// When validation is needed, CurrentSerialNumber and Status stay null until a result
        /// instance replaces this one.
        /// </summary>
        public SerialNumberValidatable(string serialNumberBeforeValidation, bool validationNeeded)
        {
            SerialNumberBeforeValidation = serialNumberBeforeValidation;
            ValidationNeeded = validationNeeded;
            Validated = false;
            if (!ValidationNeeded)
            {
                Validated = true;
                CurrentSerialNumber = SerialNumberBeforeValidation;
                Status = OnValidateStatus.OK;
            }
        }

        /// <summary>
        /// The formula result must not be null. Its Value becomes the current serial number,
        /// replacing the value that was entered.
        /// </summary>
        public SerialNumberValidatable(string serialNumberBeforeValidation, OnValidateEventResult result)
        {
            ValidationNeeded = false;
            Validated = true;
            SerialNumberBeforeValidation = serialNumberBeforeValidation;
            CurrentSerialNumber = result.Value;
            ValidationMessage = result.Message;
            Status = result.Status;
            GoToNextStep = result.GotoNextStep;

        }
    }
}
