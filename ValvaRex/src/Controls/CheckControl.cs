/*
 * Shows one yes/no workflow field as an inflated label and checkbox, and keeps it in step with an
 * ICheckViewModel both ways. A click on the checkbox goes to the view model through SetCheck. The
 * view model pushes CurrentCheck and IsEnabled changes back through its AsyncPropertyChanged hook,
 * and SetGui applies visibility and enabled state.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Controls
{
    public class CheckControl : WorkflowControl
    {
        /// <summary>
        /// Assigned in Initialize and read by SetGui, so Initialize has to run before SetGui.
        /// </summary>
        private CheckBox Checkbox;

        private readonly ICheckViewModel _ViewModel;

        public CheckControl(AppForm appFormContext,
            LinearLayout separatorLayout,
            ICheckViewModel checkViewModel)
        : base(appFormContext, separatorLayout, checkViewModel.Id)
        {
            _ViewModel = checkViewModel;

            Initialize();

            SetGui();
        }

        private void Initialize()
        {
            Inflate(_AppFormContext, Resource.Layout.CheckControl, this);

            this.AddView(_SeparatorLayout);

            FindViewById<WebView>(Resource.Id.CheckControlLabelText).SetText(_ViewModel.LabelText);

            Checkbox = FindViewById<CheckBox>(Resource.Id.CheckControlCheckbox);
            // The starting value is set before CheckedChange is hooked up, so loading it does not
            // call SetCheck back.
            Checkbox.Checked = _ViewModel.CurrentCheck;
            Checkbox.Enabled = _ViewModel.IsEnabled;
            Checkbox.CheckedChange += CheckedChangeCallback;

            // This is a plain assignment, so it replaces any handler the view model already held
            // rather than adding one.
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

            // Read-only wins over IsEnabled, so a read-only field stays disabled even when
            // IsEnabled is true.
            if (_ViewModel.IsReadOnly)
            {
                Checkbox.Enabled = false;
            }
            else
            {
                Checkbox.Enabled = _ViewModel.IsEnabled;
            }
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "CurrentCheck")
            {
                // Assigning Checked raises CheckedChange when the state differs, so
                // CheckedChangeCallback then passes this same value to SetCheck.
                Checkbox.Checked = _ViewModel.CurrentCheck;
            }

            // A change to IsEnabled re-runs SetGui, which sets visibility and reads IsReadOnly;
            // SetGui applies IsEnabled when the field is not read-only.
            if (args.PropertyName == "IsEnabled")
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private async void CheckedChangeCallback(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Any failure from SetCheck is handed to WorkflowControlExceptionManager together with
            // the form context.
            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
            {
                await _ViewModel.SetCheck(e.IsChecked);
            }, _AppFormContext);
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }
    }
}
