/*
 * Edits a date or a date-time value and converts it between a client time zone and an engine time
 * zone. The field _CurrentDateTime and the item both hold engine-zone values truncated to the
 * minute. CurrentDateTime converts to client time when read, and SetDateTime converts client input
 * to engine time. Input from SetDateTime and from the item's own change callback both pass through
 * SetDateTimeInternal, which skips equal values and then stores, notifies and may alert the view
 * models handler. Validate applies only the mandatory rule.
 */
using Conditions;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.ViewModels
{
    internal class DateTimeViewModel : WorkflowViewModel, IDateTimeViewModel
    {
        private readonly DateTimePickerModeValues _Mode;
        private DateTime? _CurrentDateTime;
        private readonly IDateTimeItem _DateTimeItem;
        private readonly IDateTimeAgendaItem _DateTimeAgendaItem;
        /// <summary>
        /// When the client and engine zones are equal, values pass through in both directions
        /// unchanged.
        /// </summary>
        private readonly TimeZoneInfo _ClientTimeZoneInfo;
        private readonly TimeZoneInfo _EngineTimeZoneInfo;


        public DateTimeViewModel(IEnablingStateItem enablingStateItem, IDateTimeItem dateTimeItem, IDateTimeAgendaItem dateTimeAgendaItem, TimeZoneInfo clientTimeZoneInfo, TimeZoneInfo engineTimeZoneInfo) :
            base(dateTimeItem.VariableDescriber, enablingStateItem)
        {
            Condition.Requires(dateTimeAgendaItem, nameof(dateTimeAgendaItem)).IsNotNull();
            Condition.Requires(dateTimeItem, nameof(dateTimeItem)).IsNotNull();

            var variableDescriber = dateTimeItem.VariableDescriber as IDateTimeVariableDescriber;
            _Mode = variableDescriber.DateTimePickerMode;
            _DateTimeItem = dateTimeItem;
            _DateTimeAgendaItem = dateTimeAgendaItem;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;
            _DateTimeItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            InitializeGuidModeProperty(variableDescriber.GuiMode, dateTimeAgendaItem);
        }

        public override async Task Initialize()
        {
            await InitializeField(_DateTimeItem.Value);
        }

        public DateTime? CurrentDateTime
        {
            get
            {
                // Null values and equal zones skip conversion.
                if (_CurrentDateTime == null || _ClientTimeZoneInfo.Equals(_EngineTimeZoneInfo))
                {
                    return _CurrentDateTime;
                }
                // For example, with an engine on UTC and a client one hour ahead, a stored 09:00
                // is returned as 10:00.
                return TimeZoneInfo.ConvertTime(_CurrentDateTime.Value, _EngineTimeZoneInfo, _ClientTimeZoneInfo);
            }
        }


        public async Task SetDateTime(DateTime? dateTime)
        {
            if (dateTime != null)
            {
                // In Date mode only a value at exactly midnight is accepted, and this is checked
                // on the client-zone value before conversion. A value of 10:30 throws.
                if (_Mode == DateTimePickerModeValues.Date)
                {
                    if (dateTime.Value.Date != dateTime.Value)
                    {
                        throw new Exception("Date must be at midnight");
                    }
                }

                if (!_ClientTimeZoneInfo.Equals(_EngineTimeZoneInfo))
                {
                    // The value is converted to engine time here, so SetDateTimeInternal and
                    // everything after it work only in engine time.
                    dateTime = TimeZoneInfo.ConvertTime(dateTime.Value, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
                }
            }
            await SetDateTimeInternal(dateTime);
        }

        private async Task SetDateTimeInternal(DateTime? dateTime)
        {
            // A disabled view model may only be cleared.
            if (!IsEnabled && dateTime != null)
            {
                throw new InvalidOperationException();
            }

            if (dateTime != null)
            {
                // Seconds and smaller units are dropped, so 10:30:45.5 becomes 10:30:00. The
                // rebuilt value has DateTimeKind.Unspecified. Truncating before the comparison
                // makes values that differ only below a minute count as equal.
                dateTime = dateTime = new DateTime(dateTime.Value.Year, dateTime.Value.Month, dateTime.Value.Day, dateTime.Value.Hour, dateTime.Value.Minute, 0);
            }
            
            var currentValue = _CurrentDateTime;
            var newValue = dateTime;

            // Equal values skip the write and the notifications. This ends the round trip when
            // SetValue's write to the item fires OnCurrentItemValueChange.
            if (currentValue != newValue)
            {
                await SetValue(dateTime);
                await NotifyPropertyChanged(nameof(CurrentDateTime));

                var variableDescriber = _DateTimeItem.VariableDescriber as IDateTimeVariableDescriber;
                // Only recomputing enabler describers pass the change to _ViewModelsHandler.
                if (variableDescriber.IsRecomputingEnabler == true)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }

        public DateTimePickerModeValues Mode
        {
            get
            {
                return _Mode;
            }
        }

        public override IItem GetCurrentItem()
        {
            return _DateTimeItem.Clone();
        }

        public override IViewModelValidationInfo Validate()
        {
            // A value is reported missing only when the field is enabled, mandatory, and the item
            // equals a default DateTimeItemValue.
            if (_DateTimeItem.Value.Equals(new DateTimeItemValue()) == true && IsMandatory == true && IsEnabled == true)
            {
                return new ViewModelNotValidValidationInfo(
                        _DateTimeItem.VariableDescriber.Name,
                        _DateTimeItem.VariableDescriber.Label,
                        _DateTimeItem.VariableDescriber.IdVariable,
                        _DateTimeItem.VariableDescriber.IdStep,
                        _DateTimeItem.VariableDescriber.IdModelRevision,
                            new IViewModelValidationError[]
                            {
                             new ViewModelValidationError(
                                 ValidationMessages.IsMandatory,
                                 string.Format(
                                     ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory],
                                                _DateTimeItem.VariableDescriber.Label??_DateTimeItem.VariableDescriber.Name))
                            });
            }

            return new ViewModelValidValidationInfo(
                 _DateTimeItem.VariableDescriber.Name,
                 _DateTimeItem.VariableDescriber.Label,
                  _DateTimeItem.VariableDescriber.IdVariable,
                  _DateTimeItem.VariableDescriber.IdStep,
                 _DateTimeItem.VariableDescriber.IdModelRevision);
        }
        
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (AsyncPropertyChanged != null)
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_DateTimeItem.Value))
            {
                // The item already holds engine time, so its value skips the zone conversion in
                // SetDateTime.
                await SetDateTimeInternal(_DateTimeItem.Value.Value);
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private async Task InitializeField(IDateTimeItemValue dateTimeItemValue)
        {
            // This truncates the value the same way as SetDateTimeInternal but skips the equality
            // check and the notifications. When disabled, the field stays null.
            if (IsEnabled == true)
            {
                var dateTime = dateTimeItemValue.Value;
                if (dateTime != null)
                {
                    dateTime = new DateTime(dateTime.Value.Year, dateTime.Value.Month, dateTime.Value.Day, dateTime.Value.Hour, dateTime.Value.Minute, 0);
                }
                await SetValue(dateTime);
                await Task.FromResult(0);
            }
        }

        private async Task SetValue(DateTime? dateTime)
        {
            // The field and the item are written together so they stay in step. A null value
            // stores an empty DateTimeItemValue.
            if (dateTime != null)
            {
                _CurrentDateTime = dateTime;
                await _DateTimeItem.SetValue(new DateTimeItemValue(dateTime.Value));
            }
            else
            {
                _CurrentDateTime = null;
                await _DateTimeItem.SetValue(new DateTimeItemValue());
            }
        }

        public override Task NextCommandAsync()
        {
            return Task.FromResult(0);
        }
    }
}
