/*
 * Holds a GPS position and its looked-up address for a workflow variable, and writes both into the
 * GPS item. UpdatePositionAsync asks the GPS manager for a position, stores it with a local-time
 * timestamp, then starts an address lookup without awaiting it. The lookup's continuation writes
 * the address only if no later update or clear has bumped a shared request counter since. The
 * item's change callback copies stored values back into CurrentPosition and CurrentAddress. The
 * enabling-state callback fetches a position for hidden or read-only fields when they become
 * enabled, and cancels fetching when they are disabled.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Infrastructure;
using System.Runtime.CompilerServices;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.ViewModels
{
    internal class GpsViewModel : WorkflowViewModel, IGPSViewModel
    {
        private Position _CurrentPosition;
        private string _CurrentAddress;
        /// <summary>
        /// Counter bumped by every clear and every update. An address lookup applies its result
        /// only if the counter still equals the value it captured.
        /// </summary>
        private int _PositionRequest;
        private readonly ITDoxGps _GPSManager;
        /// <summary>
        /// When true, the constructor does not fetch a position itself, so a stored value is kept.
        /// </summary>
        private readonly bool _FromExistentValue;
        private readonly IGpsItem _GpsItem;
        private readonly IGpsAgendaItem _GpsAgendaItem;

        public GpsViewModel(IEnablingStateItem enablingStateItem, IGpsItem gpsItem, IGpsAgendaItem gpsAgendaItem, ITDoxGps gpsManager, bool fromExistent) : base(gpsItem.VariableDescriber, enablingStateItem)
        {
            var gpsItemDescriber = gpsItem.VariableDescriber as IGpsVariableDescriber;

            _GPSManager = gpsManager;

            _GpsItem = gpsItem;
            _GpsAgendaItem = gpsAgendaItem;
            _FromExistentValue = fromExistent;

            _GpsItem.AsyncPropertyChanged = OnCurrentItemValueChange;

            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            this.InitializeGuidModeProperty(gpsItemDescriber.GuiMode, gpsAgendaItem);

            // An enabled hidden or read-only field with a new value fetches a position at once.
            // The call is not awaited, so construction returns before the fetch ends.
            if (!_FromExistentValue && IsEnabled)
            {
                if (!IsVisible || IsReadOnly)
                {
                    UpdatePositionAsync();
                }
            }

        }

        public override async Task Initialize()
        {
            await this.InitializeField(_GpsItem.Value);
            await Task.FromResult(0);
        }

        public Position CurrentPosition
        {
            get
            {
                // Returns a fresh Position copy on each read, or null when no position is held.
                if (_CurrentPosition == null)
                {
                    return null;
                }

                return new Position(_CurrentPosition.Latitude, _CurrentPosition.Longitude, _CurrentPosition.Timestamp);
            }
        }

        public string CurrentAddress
        {
            get
            {
                return _CurrentAddress;
            }
        }

        public async Task ClearPosition()
        {
            // Bumping the counter makes any lookup still in flight drop its address instead of
            // refilling the cleared field.
            _PositionRequest++;
            _CurrentPosition = null;
            _CurrentAddress = null;
            await _GpsItem.SetValue(new GpsItemValue());
            await this.NotifyPropertyChanged(nameof(CurrentPosition));
            await this.NotifyPropertyChanged(nameof(CurrentAddress));
        }

        public async Task UpdatePositionAsync()
        {
            var request = ++_PositionRequest;
            _CurrentPosition = await _GPSManager.GetPosition();
            // The old address is cleared and announced first, so it is not shown beside the new
            // position while the lookup runs.
            _CurrentAddress = string.Empty;
            await this.NotifyPropertyChanged(nameof(CurrentAddress));

            // If the manager returns no position, the stored item value is cleared.
            if (_CurrentPosition == null)
            {
                await _GpsItem.SetValue(new GpsItemValue());
                await this.NotifyPropertyChanged(nameof(CurrentPosition));
            }
            else
            {
                // The timestamp is converted to local time before it is stored.
                await _GpsItem.SetValue(new GpsItemValue(_CurrentPosition.Latitude, _CurrentPosition.Longitude, _CurrentPosition.Timestamp.ToLocalTime()));
                await this.NotifyPropertyChanged(nameof(CurrentPosition));

                // Capturing the position lets the continuation store the coordinates it looked up,
                // even if _CurrentPosition changes meanwhile.
                var position = _CurrentPosition;
                _GPSManager.GetAddress(position.Latitude, position.Longitude)
                     .ContinueWith(async t =>
                     {
                         // Example: update 1 starts a lookup, then ClearPosition raises the
                         // counter to 2. When lookup 1 ends, 1 != 2 and its address is dropped.
                         if (request != _PositionRequest)
                         {
                             return;
                         }

                         _CurrentAddress = t.Result;

                         // A null address stores the position without an address.
                         await _GpsItem.SetValue(
                             _CurrentAddress != null ?
                             new GpsItemValue(position.Latitude, position.Longitude, position.Timestamp.ToLocalTime(), CurrentAddress) :
                             new GpsItemValue(position.Latitude, position.Longitude, position.Timestamp.ToLocalTime()));
                         NotifyPropertyChanged(nameof(CurrentAddress));
                     });
            }

            // This runs as soon as the lookup is started, not after the lookup completes.
            _GPSManager.StopFromMode(PdaGpsMode.WorkflowMode);
        }

        public void StopUpdatingPosition()
        {
            // Cancels a pending GetPosition call on the manager.
            _GPSManager.CancelGetPosition();
        }

        public override IItem GetCurrentItem()
        {
            return _GpsItem.Clone();
        }


        public override IViewModelValidationInfo Validate()
        {
            // The field is invalid when it is mandatory, enabled and equal to a default
            // GpsItemValue.
            if (_GpsItem.VariableDescriber.Mandatory && _GpsItem.Value.Equals(new GpsItemValue()) && IsEnabled)
            {
                return new ViewModelNotValidValidationInfo(
                    _GpsItem.VariableDescriber.Name,
                    _GpsItem.VariableDescriber.Label,
                    _GpsItem.VariableDescriber.IdVariable,
                    _GpsItem.VariableDescriber.IdStep,
                    _GpsItem.VariableDescriber.IdModelRevision,
                    new IViewModelValidationError[]
                    {
                        new ViewModelValidationError(
                                ValidationMessages.IsMandatory,
                                string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _GpsItem.VariableDescriber.Label ?? _GpsItem.VariableDescriber.Name)
                        )
                    }
                );
            }

            // Only a passing check cancels position fetching; a failing check returns first and
            // leaves any fetch running.
            this.StopUpdatingPosition();

            return new ViewModelValidValidationInfo(
                _GpsItem.VariableDescriber.Name,
                _GpsItem.VariableDescriber.Label,
                _GpsItem.VariableDescriber.IdVariable,
                _GpsItem.VariableDescriber.IdStep,
                _GpsItem.VariableDescriber.IdModelRevision
            );
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Nothing is raised until a listener is assigned, and callers await that listener.
            if (AsyncPropertyChanged != null)
            {
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IGpsItem.Value))
            {
                // The position is rebuilt only when a latitude is set. The casts expect longitude
                // and timestamp to be set along with it.
                if (_GpsItem.Value.Latitude.HasValue)
                {
                    _CurrentPosition = new Position((double)_GpsItem.Value.Latitude, (double)_GpsItem.Value.Longitude, (DateTime)_GpsItem.Value.Timestamp);
                    await this.NotifyPropertyChanged(nameof(this.CurrentPosition));
                }

                // An empty address leaves the current one in place rather than clearing it.
                if (!string.IsNullOrEmpty(_GpsItem.Value.Address))
                {
                    _CurrentAddress = _GpsItem.Value.Address;
                    await this.NotifyPropertyChanged(nameof(this.CurrentAddress));

                }
            }
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IEnablingStateItem.Value))
            {
                if (IsEnabled)
                {
                    // Hidden or read-only fields fetch a new position when they become enabled,
                    // and disabling cancels any pending fetch. IsEnabled is raised afterwards in
                    // both cases.
                    if ((this.VariableDescriber as IGuiModeSettableVariableDescriber).GuiMode == ModelVariable.GuiModeValues.Hidden || (this.VariableDescriber as IGuiModeSettableVariableDescriber).GuiMode == ModelVariable.GuiModeValues.ReadOnly)
                    {
                        await this.UpdatePositionAsync();
                    }
                }
                else
                {
                    this.StopUpdatingPosition();
                }

                await this.NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        private async Task InitializeField(IGpsItemValue gpsItemValue)
        {
            if (IsEnabled)
            {
                // The longitude decides whether a stored position exists; without one, both
                // position and address are reset to null.
                if (gpsItemValue.Longitude.HasValue)
                {
                    _CurrentPosition = new Position((double)gpsItemValue.Latitude, (double)gpsItemValue.Longitude, (DateTime)gpsItemValue.Timestamp);
                    _CurrentAddress = gpsItemValue.Address;
                }
                else
                {
                    _CurrentPosition = null;
                    _CurrentAddress = null;
                }

                // Both properties are raised even if nothing changed.
                await this.NotifyPropertyChanged(nameof(CurrentPosition));
                await this.NotifyPropertyChanged(nameof(CurrentAddress));
            }
        }

        public override Task NextCommandAsync()
        {
            // There is no step action here, so this returns an already completed task.
            return Task.FromResult(0);
        }
    }
}
