/*
 * Backs a free-text field. It keeps the current text locally, mirrors it into the step's text item
 * (null or empty becomes an empty item value) and checks it against the mandatory flag and the
 * agenda's fixed value. Changes come from SetTextValue, or from the item's change callback, which
 * calls SetTextValue. Recomputing-enabler fields then notify the view models handler. The scan,
 * print and line-count settings are copied once from the describer when the object is built.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ValvaRex.Enums.ErrorCodes.ValidationCodes;
using ValvaRex.Workflow.DocumentModel;
using Conditions;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.ViewModels
{
    internal class StringTextViewModel : WorkflowViewModel, IStringTextViewModel
    {
        private readonly IStringTextItem _TextItem;
        private string _CurrentTextValue;
        private readonly bool _AllowScan;
        private readonly bool _AllowPrint;
        private readonly int _TextLines;
        private readonly IStringTextAgendaItem _AgendaStringTextItem;

        /// <summary>
        /// The describer must implement IStringTextVariableDescriber, since GuiMode and the other
        /// settings are read through the cast without a null check.
        /// </summary>
        public StringTextViewModel(IEnablingStateItem enablingStateItem, IStringTextItem stringTextItem, IStringTextAgendaItem agendaStringTextItem)
            : base(stringTextItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(stringTextItem, nameof(stringTextItem)).IsNotNull();
            Condition.Requires(agendaStringTextItem, nameof(agendaStringTextItem)).IsNotNull();

            var stringTextVariableDescriber = stringTextItem.VariableDescriber as IStringTextVariableDescriber;
            InitializeGuidModeProperty(stringTextVariableDescriber.GuiMode, agendaStringTextItem);
            _TextItem = stringTextItem;
            _AllowScan = stringTextVariableDescriber.AllowScan;
            _AllowPrint = stringTextVariableDescriber.AllowPrint;
            _TextLines = stringTextVariableDescriber.NumberOfLines;
            _AgendaStringTextItem = agendaStringTextItem;
            // Assigning with = replaces any handler already set on the text item and on the
            // enabling item.
            _TextItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;
        }

        public override async Task Initialize()
        {
            await InitializeField(_TextItem.Value);
        }


        public bool AllowScan => _AllowScan;

        public bool AllowPrint => _AllowPrint;

        public int TextLines => _TextLines;

        public string CurrentTextValue => _CurrentTextValue;

        public bool IsFixedPlanning => _AgendaStringTextItem.IsFixedValue;

        public async Task SetTextValue(string textValue)
        {
            // Null is accepted even on a disabled field, so the text can always be cleared. Other
            // values on a disabled field throw.
            if (!IsEnabled && textValue != null)
            {
                throw new InvalidOperationException();
            }

            // Compares with the local copy, so a re-entrant call from the item callback with the
            // same string stops here.
            if (_CurrentTextValue != textValue)
            {
                await SetValue(textValue);
                await NotifyPropertyChanged(nameof(CurrentTextValue));
                // Recomputing-enabler fields notify the handler so dependent view models can
                // recompute.
                if (((IStringTextVariableDescriber)_TextItem.VariableDescriber).IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
            
        }

        public override IItem GetCurrentItem()
        {
            return _TextItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A disabled field is always valid. When enabled, the mandatory check runs before the
            // fixed-value check.
            if (IsEnabled)
            {
                if (IsMandatory && _TextItem.Value.Equals(new StringTextItemValue()))
                {
                    return new ViewModelNotValidValidationInfo(_TextItem.VariableDescriber.Name, _TextItem.VariableDescriber.Label,
                        _TextItem.VariableDescriber.IdVariable,
                        _TextItem.VariableDescriber.IdStep,
                        _TextItem.VariableDescriber.IdModelRevision, new[]
                        {
                            new ViewModelValidationError((int)ViewModelValidationCode.InvalidMandatoryValue, 
                                string.Format(ValidationMessages.ValidationCodesAndMessages[(int)ViewModelValidationCode.InvalidMandatoryValue],
                                _TextItem.VariableDescriber.Label ?? _TextItem.VariableDescriber.Name))
                        });
                }

                // Compares the agenda value with the item value. On a fixed field that is not
                // mandatory, an empty text therefore fails here.
                if (_AgendaStringTextItem.IsFixedValue && !_AgendaStringTextItem.Value.Equals(_TextItem.Value))
                {
                    return new ViewModelNotValidValidationInfo(_TextItem.VariableDescriber.Name, _TextItem.VariableDescriber.Label,
                        _TextItem.VariableDescriber.IdVariable,
                        _TextItem.VariableDescriber.IdStep,
                        _TextItem.VariableDescriber.IdModelRevision, new[]
                        {
                            new ViewModelValidationError((int)ViewModelValidationCode.InvalidValueOnFixedValue, 
                                string.Format(ValidationMessages.ValidationCodesAndMessages[(int)ViewModelValidationCode.InvalidValueOnFixedValue],
                                _TextItem.VariableDescriber.Label ?? _TextItem.VariableDescriber.Name))
                        });
                }
            }

            return new ViewModelValidValidationInfo(_TextItem.VariableDescriber.Name, _TextItem.VariableDescriber.Label,
                _TextItem.VariableDescriber.IdVariable,
                _TextItem.VariableDescriber.IdStep,
                _TextItem.VariableDescriber.IdModelRevision);
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_TextItem.Value))
            {
                await SetTextValue(_TextItem.Value.Value);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private async Task InitializeField(IStringTextItemValue value)
        {
            // A disabled field loads nothing, so CurrentTextValue stays null.
            if (IsEnabled)
            {
                await SetValue(value.Value);
                await Task.FromResult(0);
            }
        }

        private async Task SetValue(string textValue)
        {
            // The local value is set before the item is updated, so a change callback raised by
            // the item finds it already equal. An empty string stays "" locally but becomes an
            // empty item value.
            _CurrentTextValue = textValue;
            if (string.IsNullOrEmpty(textValue))
            {
                await _TextItem.SetValue(new StringTextItemValue());
            }
            else
            {
                await _TextItem.SetValue(new StringTextItemValue(textValue));
            }
        }

        /// <summary>
        /// Text fields need no work when moving to the next step. The value is already in the item.
        /// </summary>
        public override async Task NextCommandAsync()
        {
            await Task.FromResult(0);
        }
    }
}
