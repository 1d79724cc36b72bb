/*
 * Shows a GPS position and address for a workflow field and lets the user request a new position
 * or clear the current one. A switch starts UpdatePositionAsync when turned on and calls
 * StopUpdatingPosition when turned off. Each CurrentPosition notification refreshes the coordinate
 * labels and resets the switch to off without calling either method. CurrentPosition and
 * CurrentAddress notifications are handled on the UI thread, while IsEnabled reruns SetGui. The
 * clear button asks for confirmation before calling ClearPosition, and read-only mode disables
 * both the switch and the clear button.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Utils;
using System.ComponentModel;

namespace ValvaRex.Controls
{
    public class GPSControl : WorkflowControl
    {
        #region Attributes

        private TextView SwitchLabel;
        private Switch SwitchButton;

        private Button ClearPositionButton;

        private TextView LatitudeLabel;
        /// <summary>
        /// The latitude, longitude, address and time stamp captions are translated once in
        /// Initialize and placed before each value with a space.
        /// </summary>
        private string LatitudeString;
        private TextView LongitudeLabel;
        private string LongitudeString;

        private TextView AddressLabel;
        private string AddressString;

        private TextView TimeStampLabel;
        private string TimeStampString;

        //Other
        private readonly IGPSViewModel _ViewModel;

        #endregion Attributes

        #region Constructors

        /// <summary>
        /// Unlike the other constructors, this one calls only Initialize, which applies SetGui
        /// itself as its last step.
        /// </summary>
        public GPSControl(AppForm appForm, LinearLayout separatorLayout, IGPSViewModel gpsViewModel) : base(appForm, separatorLayout, gpsViewModel.Id)
        {
            this._ViewModel = gpsViewModel;
            Initialize();
        }

        #endregion Constructors

        #region Methods

        private void Initialize()
        {
            // This Inflate overload attaches the layout directly to this control, so no separate
            // AddView is needed for it. The separator is appended after it.
            Inflate(_AppFormContext, Resource.Layout.control_gps_layout, this);

            this.AddView(_SeparatorLayout);

            AddressString = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Address:");
            LatitudeString = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Latitude:");
            LongitudeString = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Longitude:");
            TimeStampString = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Time stamp:");

            SwitchLabel = FindViewById<TextView>(Resource.Id.GPSControl_SwitchLabel);
            SwitchLabel.Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Update Position");
            SwitchButton = FindViewById<Switch>(Resource.Id.GPSControl_SwitchButton);
            // The switch always starts off and is turned on only by the user.
            SwitchButton.Checked = false;
            SwitchButton.TextOff = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Start");
            SwitchButton.TextOn = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Stop");
            SwitchButton.CheckedChange += SwitchButtonCheckedChangeCallback;

            ClearPositionButton = FindViewById<Button>(Resource.Id.GPSControl_ClearPositionButton);
            ClearPositionButton.Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Clear position");
            ClearPositionButton.Click += ClearPositionButtonClickCallback;

            LatitudeLabel = FindViewById<TextView>(Resource.Id.GPSControl_LatitudeLabel);
            LongitudeLabel = FindViewById<TextView>(Resource.Id.GPSControl_LongitudeLabel);
            AddressLabel = FindViewById<TextView>(Resource.Id.GPSControl_AddressLabel);
            TimeStampLabel = FindViewById<TextView>(Resource.Id.GPSControl_TimeStampLabel);

            WebViewExtensions.SetText(FindViewById<WebView>(Resource.Id.GPSControl_LabelTextValue), _ViewModel.LabelText);

            // Labels are filled from the current values before notifications are hooked and before
            // SetGui applies visibility and enablement.
            BindPositionFromViewModel();
            BindAddressFromViewModel();
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            SetGui();
        }

        private void BindPositionFromViewModel()
        {
            if (_ViewModel.CurrentPosition == null)
            {
                LatitudeLabel.Text = string.Empty;
                LongitudeLabel.Text = string.Empty;
                TimeStampLabel.Text = string.Empty;
            }
            else
            {
                // For example, a latitude of 46.5 with the caption "Latitude:" shows "Latitude:
                // 46.5". The number is formatted by ToString in the current culture.
                LatitudeLabel.Text = LatitudeString + " " + _ViewModel.CurrentPosition.Latitude.ToString();
                LongitudeLabel.Text = LongitudeString + " " + _ViewModel.CurrentPosition.Longitude.ToString();
                // The timestamp is converted to the device's local time before it is formatted.
                TimeStampLabel.Text = TimeStampString + " " + _ViewModel.CurrentPosition.Timestamp.ToLocalTime().ToString();
            }

            // The switch is turned off with its handler detached, so the reset does not call
            // StopUpdatingPosition. After each position refresh, the user must turn the switch on
            // again to request another update.
            SwitchButton.CheckedChange -= SwitchButtonCheckedChangeCallback;
            SwitchButton.Checked = false;
            SwitchButton.CheckedChange += SwitchButtonCheckedChangeCallback;
        }

        private void BindAddressFromViewModel()
        {
            // A null or empty address leaves the label text empty, and the check below then hides
            // the label.
            AddressLabel.Text = string.IsNullOrEmpty(_ViewModel.CurrentAddress) ? string.Empty : AddressString + " " + _ViewModel.CurrentAddress;

            if (string.IsNullOrEmpty(AddressLabel.Text))
            {
                AddressLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                AddressLabel.Visibility = ViewStates.Visible;
            }
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {
                Visibility = ViewStates.Visible;
            }
            else
            {
                Visibility = ViewStates.Gone;
            }

            if (_ViewModel.IsReadOnly)
            {
                EnableGui(false);
                return;
            }

            EnableGui(true);
        }

        private void EnableGui(bool enable)
        {
            SwitchButton.Enabled = enable;
            ClearPositionButton.Enabled = enable;
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "CurrentPosition")
            {
                // Position and address updates are posted with RunOnUiThread before they touch the
                // views. The IsEnabled branch runs on the calling thread.
                _AppFormContext.RunOnUiThread(() =>
                {
                    BindPositionFromViewModel();
                });
            }
            if (args.PropertyName == "CurrentAddress")
            {
                _AppFormContext.RunOnUiThread(() =>
                {
                    BindAddressFromViewModel();
                });
            }
            if (args.PropertyName == "IsEnabled")
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        private void SwitchButtonCheckedChangeCallback(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                // The task is discarded, so this handler neither awaits the update nor observes
                // its exceptions.
                _ = _ViewModel.UpdatePositionAsync();
            }
            else
            {
                _ViewModel.StopUpdatingPosition();
            }
        }

        private void ClearPositionButtonClickCallback(object sender, EventArgs e)
        {
            try
            {
                // With no position there is nothing to clear, and the click does nothing.
                if (_ViewModel.CurrentPosition != null)
                {
                    // Ask user before performing any action.
                    var dialog = new AlertDialog.Builder(_AppFormContext).Create();

                    // prevents popup to be skipped if clicked too fast
                    dialog.SetCancelable(false);

                    dialog.SetTitle(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Confirm"));
                    dialog.SetMessage(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Clear location?"));
                    // Yes clears the position. Its exceptions go to ManageException here because
                    // the outer try has already returned by the time the dialog button runs.
                    dialog.SetButton(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Yes"), (dialogSender, eventArgs) =>
                    {
                        try
                        {
                            _ViewModel.ClearPosition();
                        }
                        catch (Exception ex)
                        {
                            _AppFormContext.ManageException(ex);
                        }
                    });
                    // No closes the dialog without changing anything.
                    dialog.SetButton2(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("No"), (dialogSender, eventArgs) =>
                    {
                        // do nothing
                    });
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                // Catches failures while building or showing the dialog.
                _AppFormContext.ManageException(ex);
            }
        }
        #endregion Methods
    }
}
