/*
 * Shows and edits a nullable DateTime held by an IDateTimeViewModel, in date-only or date-and-time
 * mode. The constructor inflates the layout, wires the three buttons, shows the stored value and
 * registers for view model changes, then SetGui applies visibility and button enablement. The date
 * and time buttons open alert-dialog pickers whose Ok button calls ChangedSelectedData or
 * ChangedSelectedTime; these build a new DateTime, send it through SetDateTime under the workflow
 * exception manager and redraw the text. Android pickers count months from zero, so months are
 * shifted by one in each direction between the picker and DateTime.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Controls
{
    /// <summary>
    /// Date or date-and-time field with separate pickers and a clear button; the time button exists
    /// only in DateTime mode.
    /// </summary>
    public class DateTimeControl : WorkflowControl
    {
        private TextView DateText;
        private TextView TimeText;
        private ImageButton SelectDateButton;
        private ImageButton ClearDateTimeButton;
        private ImageButton SelectTimeButton;
        private LinearLayout DateTimeControlContainer;

        private readonly IDateTimeViewModel _ViewModel;

        public DateTimeControl(AppForm appFormContext,
            LinearLayout separatorLayout,
            IDateTimeViewModel dateTimeViewModel)
        : base(appFormContext, separatorLayout, dateTimeViewModel.Id)
        {
            _ViewModel = dateTimeViewModel;

            // Initialize must run before SetGui, because SetGui uses the button fields that
            // Initialize fills in; reversing the order fails on null buttons.
            Initialize();

            SetGui();
        }

        private void Initialize()
        {
            // Inflating into this control must come before the FindViewById calls below, or they
            // return null.
            Inflate(_AppFormContext, Resource.Layout.DateTimeControl, this);

            this.AddView(_SeparatorLayout);

            DateText = FindViewById<TextView>(Resource.Id.DateTimeDateText);
            TimeText = FindViewById<TextView>(Resource.Id.DateTimeTimeText);
            SelectDateButton = FindViewById<ImageButton>(Resource.Id.DateTimeControlDateButton);
            SelectTimeButton = FindViewById<ImageButton>(Resource.Id.DateTimeControlTimeButton);
            ClearDateTimeButton = FindViewById<ImageButton>(Resource.Id.DateTimeControlClearButton);
            FindViewById<WebView>(Resource.Id.DateTimeControlLabelText).SetText(_ViewModel.LabelText);

            // Click handlers are attached unconditionally; SetGui later disables the buttons, so
            // no clicks arrive while the field is disabled or read-only.
            SelectDateButton.Click += SelectDateCallback;
            SelectTimeButton.Click += SelectTimeCallback;
            ClearDateTimeButton.Click += ClearDateTimeCallback;

            // Shows the stored value before the view model listener is attached, so the first
            // display does not wait on a change event.
            SetText(_ViewModel.CurrentDateTime, _ViewModel.Mode);

            // Assignment, not +=, so this control replaces any listener set earlier on the view
            // model.
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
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

            // Disabled or read-only both lock all three buttons.
            if (!_ViewModel.IsEnabled || _ViewModel.IsReadOnly)
            {
                ClearDateTimeButton.Enabled = false;
                SelectDateButton.Enabled = false;
                SelectTimeButton.Enabled = false;
            }
            else
            {
                ClearDateTimeButton.Enabled = true;
                SelectDateButton.Enabled = true;
                SelectTimeButton.Enabled = true;
            }

            // The time button is only ever hidden here, never shown again, so a mode change to
            // DateTime after construction leaves it hidden.
            if (_ViewModel.Mode != ModelVariable.DateTimePickerModeValues.DateTime)
                SelectTimeButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The builder casts Context to Activity in Create, so this control must be hosted in an
        /// Activity.
        /// </summary>
        private void CreateTimePickerDialog()
        {
            WorkflowTimePickerDialogBuilder builder = null;

            // With no stored value the time picker starts at the current hour and minute.
            if (!_ViewModel.CurrentDateTime.HasValue)
            {
                // With no stored value the picker opens at the current local hour and minute.
                builder = new WorkflowTimePickerDialogBuilder(Context,
                    ChangedSelectedTime,
                    DateTime.Now.Hour,
                    DateTime.Now.Minute);
            }
            else
            {
                builder = new WorkflowTimePickerDialogBuilder(Context,
                    ChangedSelectedTime,
                    _ViewModel.CurrentDateTime.Value.Hour,
                    _ViewModel.CurrentDateTime.Value.Minute);
            }

            // Show does not block; the chosen time arrives later through ChangedSelectedTime, and
            // only when Ok is tapped.
            builder.Create().Show();
        }


        /// <summary>
        /// Picking a time keeps the stored date, or uses today when none is set; seconds are always
        /// zero. E.g. stored 3 May 10:00, pick 14:30, result 3 May 14:30:00.
        /// </summary>
        private async void ChangedSelectedTime(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // With no stored date, today's date is combined with the picked time, e.g. a pick of
            // 09:15 gives today at 09:15:00.
            if (!_ViewModel.CurrentDateTime.HasValue)
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                {
                    await _ViewModel.SetDateTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, e.HourOfDay, e.Minute, 0));
                }, _AppFormContext);
            }
            else
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                {
                    await _ViewModel.SetDateTime(new DateTime(_ViewModel.CurrentDateTime.Value.Year, _ViewModel.CurrentDateTime.Value.Month, _ViewModel.CurrentDateTime.Value.Day, e.HourOfDay, e.Minute, 0));
                }, _AppFormContext);
            }

            // Refreshes after the await so the text reflects whatever the view model accepted.
            SetText(_ViewModel.CurrentDateTime, _ViewModel.Mode);
        }

        /// <summary>
        /// Opens on the stored date, or on today when nothing is stored; the same Ok-only rule
        /// applies as for the time picker.
        /// </summary>
        private void CreateDatePickerDialog()
        {
            WorkflowDatePickerDialogBuilder builder = null;

            if (!_ViewModel.CurrentDateTime.HasValue)
            {
                // Month is reduced by one because the Android picker counts January as 0, e.g.
                // March (3) is passed as 2.
                builder = new WorkflowDatePickerDialogBuilder(Context,
                    ChangedSelectedData,
                    DateTime.Now.Year,
                    DateTime.Now.Month - 1,
                    DateTime.Now.Day);
            }
            else
            {
                builder = new WorkflowDatePickerDialogBuilder(Context,
                    ChangedSelectedData,
                    _ViewModel.CurrentDateTime.Value.Year,
                    _ViewModel.CurrentDateTime.Value.Month - 1,
                    _ViewModel.CurrentDateTime.Value.Day);
            }

            builder.Create().Show();
        }

        private async void ChangedSelectedData(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            DateTime dt;
            // Date mode stores midnight; other modes keep the stored hour and minute, or 00:00
            // when nothing is stored.
            if (_ViewModel.Mode == ModelVariable.DateTimePickerModeValues.Date)
            {
                // The picker's zero-based month is raised by one again, e.g. picker month 11
                // becomes December (12).
                dt = new DateTime(e.Year, e.Month + 1, e.DayOfMonth, 0, 0, 0);
            }
            else
            {
                // E.g. stored 10:45:30 and a new date picked: the result is the new date at
                // 10:45:00, so seconds are dropped.
                dt = new DateTime(e.Year, e.Month + 1, e.DayOfMonth, _ViewModel.CurrentDateTime?.Hour ?? 0, _ViewModel.CurrentDateTime?.Minute ?? 0, 0);
            }

            // Only the SetDateTime call runs under the exception manager; building dt happens
            // before it.
            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
            {
                await _ViewModel.SetDateTime(dt);
            }, _AppFormContext);

            SetText(_ViewModel.CurrentDateTime, _ViewModel.Mode);
        }

        /// <summary>
        /// Reads IsReadOnly from the view model rather than from a parameter, so the text colour
        /// follows the current read-only state.
        /// </summary>
        private void SetText(DateTime? dateTime, ModelVariable.DateTimePickerModeValues mode)
        {
            if (!dateTime.HasValue)
            {
                // Returns early, so text colour is left unchanged when there is no value.
                DateText.Text = string.Empty;
                TimeText.Text = string.Empty;
                return;
            }
            else
            {
                // "d" is the current culture's short date pattern and "t" its short time pattern,
                // so the shown text depends on the device locale.
                DateText.Text = dateTime.Value.Date.ToString("d");

                // TimeText is not written outside DateTime mode, so it keeps whatever it held
                // before.
                if (mode == ModelVariable.DateTimePickerModeValues.DateTime)
                    TimeText.Text = dateTime.Value.ToString("t");
            }

            // Gray marks a read-only value and black an editable one; both texts are recoloured
            // together even in date-only mode.
            if (_ViewModel.IsReadOnly)
            {
                DateText.SetTextColor(Color.Gray);
                TimeText.SetTextColor(Color.Gray);
            }
            else
            {
                DateText.SetTextColor(Color.Black);
                TimeText.SetTextColor(Color.Black);
            }
        }

        private async void ClearDateTimeCallback(object sender, EventArgs e)
        {
            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
            {
                // Clearing relies on the CurrentDateTime change event to blank the text, since
                // SetText is not called here.
                await _ViewModel.SetDateTime(null);
            }, _AppFormContext);
        }

        private void SelectDateCallback(object sender, EventArgs e)
        {
            CreateDatePickerDialog();
        }

        private void SelectTimeCallback(object sender, EventArgs e)
        {
            CreateTimePickerDialog();
        }

        /// <summary>
        /// Only these two property names are handled; any other name returns a completed task
        /// without changing the view.
        /// </summary>
        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "CurrentDateTime")
            {
                SetText(_ViewModel.CurrentDateTime, _ViewModel.Mode);
            }

            if (args.PropertyName == "IsEnabled")
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Just reruns SetGui, so visibility, button enablement and the time button's hiding are
        /// all reapplied.
        /// </summary>
        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        /// <summary>
        /// Builds a calendar-only date picker in an alert dialog; only the Ok button reports a
        /// date, so dismissing the dialog changes nothing.
        /// </summary>
        private class WorkflowDatePickerDialogBuilder : AlertDialog.Builder
        {
            /// <summary>
            /// Holds the context, the callback and the starting date until Create builds the
            /// dialog.
            /// </summary>
            private Android.Content.Context _Context;
            private int _Year;
            private int _MonthOfYear;
            private int _DayOfMonth;
            private EventHandler<DatePickerDialog.DateSetEventArgs> _OnDateSet;
            private DatePicker _DatePicker;

            /// <summary>
            /// monthOfYear is zero-based, matching the Android DatePicker, as the callers pass
            /// Month - 1.
            /// </summary>
            public WorkflowDatePickerDialogBuilder(Android.Content.Context context,
                EventHandler<DatePickerDialog.DateSetEventArgs> onDateSet,
                int year,
                int monthOfYear,
                int dayOfMonth)
            : base(context)
            {
                _Context = context;
                _OnDateSet = onDateSet;
                _Year = year;
                _MonthOfYear = monthOfYear;
                _DayOfMonth = dayOfMonth;
            }

            public override AlertDialog Create()
            {
                // The context must be an Activity; any other context fails this cast.
                View dialogLayout = ((Activity)_Context).LayoutInflater.Inflate(Resource.Layout.WorkflowDatePickerDialog, null);
                _DatePicker = dialogLayout.FindViewById<DatePicker>(Resource.Id.WorkflowDatePickerDialog_DatePicker);
                // Hides the spinner widgets so only the calendar view is shown.
                _DatePicker.SpinnersShown = false;
                _DatePicker.CalendarViewShown = true;
                // The null listener means picker changes are not reported as they happen; the
                // value is read only when Ok is tapped.
                _DatePicker.Init(_Year, _MonthOfYear, _DayOfMonth, null);
                // The button label is looked up through the app's translation service under the
                // key "Ok".
                SetPositiveButton(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Ok"), (s, e) =>
                {
                    // Passes the picker's zero-based month through unchanged; the handler adds 1.
                    var dateSetEventArgs = new DatePickerDialog.DateSetEventArgs(_DatePicker.Year, _DatePicker.Month, _DatePicker.DayOfMonth);
                    _OnDateSet.Invoke(this, dateSetEventArgs);
                });

                this.SetView(dialogLayout);
                // SetView must be called before base.Create so the built dialog contains the
                // picker layout.
                return base.Create();
            }
        }

        /// <summary>
        /// Builds a 24-hour time picker in an alert dialog; as with the date builder, only Ok
        /// reports a value.
        /// </summary>
        private class WorkflowTimePickerDialogBuilder : AlertDialog.Builder
        {
            private Android.Content.Context _Context;
            private int _Hours;
            private int _Minutes;
            private EventHandler<TimePickerDialog.TimeSetEventArgs> _OnTimeSet;
            private TimePicker _TimePicker;

            /// <summary>
            /// hours is expected in 0 to 23, the range of the 24-hour picker it seeds.
            /// </summary>
            public WorkflowTimePickerDialogBuilder(Android.Content.Context context,
                EventHandler<TimePickerDialog.TimeSetEventArgs> onTimeSet,
                int hours,
                int minutes)
            : base(context)
            {
                _Context = context;
                _OnTimeSet = onTimeSet;
                _Hours = hours;
                _Minutes = minutes;
            }

            public override AlertDialog Create()
            {
                View dialogLayout = ((Activity)_Context).LayoutInflater.Inflate(Resource.Layout.WorkflowTimePickerDialog, null);
                _TimePicker = dialogLayout.FindViewById<TimePicker>(Resource.Id.WorkflowTimePickerDialog_TimePicker);
                // Always a 24-hour picker, so hours are 0 to 23 with no AM/PM.
                _TimePicker.SetIs24HourView((Java.Lang.Boolean)true);
                // The picker's properties take Java Integer objects, so the ints are cast on
                // assignment.
                _TimePicker.CurrentHour = (Java.Lang.Integer)_Hours;
                _TimePicker.CurrentMinute = (Java.Lang.Integer)_Minutes;
                SetPositiveButton(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Ok"), (s, e) =>
                {
                    // Reads the picker at the moment Ok is tapped, so the last scrolled hour and
                    // minute are reported.
                    var timeSetEventArgs = new TimePickerDialog.TimeSetEventArgs((int)_TimePicker.CurrentHour,
                        (int)_TimePicker.CurrentMinute);
                    _OnTimeSet.Invoke(this, timeSetEventArgs);
                });

                this.SetView(dialogLayout);
                return base.Create();
            }
        }
    }
}
