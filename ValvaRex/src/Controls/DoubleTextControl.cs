/*
 * Shows one optional numeric workflow field as a label, a signed decimal text input and a
 * separator, all built in code, and binds it to an IDoubleTextViewModel. The view model's value is
 * written into the input when the control is created and whenever CurrentTextValue changes. The
 * user's text goes back only when the input loses focus: as null when the input is empty,
 * otherwise as a parsed double. An OverflowException resets the value to null, clears the input
 * and shows a translated warning.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Controls
{
    public class DoubleTextControl : WorkflowControl, IFocussable
    {
        private readonly IDoubleTextViewModel _ViewModel;

        private EditText _InputText;

        public DoubleTextControl(AppForm appFormContext,
            LinearLayout separatorLayout,
            IDoubleTextViewModel doubleTextViewModel)
        : base(appFormContext, separatorLayout, doubleTextViewModel.Id)
        {
            _ViewModel = doubleTextViewModel;

            Initialize();

            SetGui();
        }

        private void Initialize()
        {
            var label = new WebView(_AppFormContext);
            label.SetText(_ViewModel.LabelText);
            // The label is kept out of focus so that focus moves straight to the EditText.
            label.Focusable = false;
            var layoutParams = new LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);
            // Android layout margins are given in pixels, not density-independent units.
            layoutParams.SetMargins(6, 3, 3, 3);
            label.LayoutParameters = layoutParams;
            this.AddView(label);

            _InputText = new EditText(_AppFormContext);
            _InputText.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.MatchParent,
                 ViewGroup.LayoutParams.WrapContent);
            // Gives a number keyboard that accepts a sign and a decimal point, so text such as
            // -12.5 can be entered.
            _InputText.InputType = Android.Text.InputTypes.ClassNumber |
                Android.Text.InputTypes.NumberFlagDecimal |
                Android.Text.InputTypes.NumberFlagSigned;
            this.AddView(_InputText);

            this.AddView(_SeparatorLayout);

            SetGui();

            BindFromViewModel();

            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;

            _InputText.FocusChange += FocusChangedCallback;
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

            // The enabled state comes only from IsReadOnly and IsFixedPlanning, and either one
            // being true disables the input. An IsEnabled change still re-runs this method.
            if (_ViewModel.IsReadOnly || _ViewModel.IsFixedPlanning)
            {
                _InputText.Enabled = false;
            }
            else
            {
                _InputText.Enabled = true;
            }
        }

        private void BindFromViewModel()
        {
            // A null value shows as an empty box, and the focus-loss handler turns an empty box
            // back into null.
            _InputText.Text = _ViewModel.CurrentTextValue?.ToString() ?? string.Empty;
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "CurrentTextValue")
            {
                BindFromViewModel();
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

        private async void FocusChangedCallback(object sender, View.FocusChangeEventArgs e)
        {
            // Gaining focus does nothing, because the value is committed only when focus leaves
            // the input.
            if (e.HasFocus)
                return;

            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
            {
                try
                {
                    // Empty text stores null. Any other text goes through Converter.ParseDouble
                    // before it is stored.
                    await _ViewModel.SetTextValue(_InputText.Text == string.Empty ? (double?)null : Converter.ParseDouble(_InputText.Text));
                }
                catch (OverflowException)
                {
                    // An overflow from parsing or from storing lands here. The warning names the
                    // VariableName, the stored value becomes null and the box is cleared, so the
                    // field and the view model both end up empty.
                    var dialogBuilder = new Android.App.AlertDialog.Builder(_AppFormContext);
                    dialogBuilder.SetTitle("Warning".translate());
                    dialogBuilder.SetMessage(string.Format("Input number in {0} is either too small or too large.".translate(), _ViewModel.VariableName));
                    ((Android.App.Activity)_AppFormContext).RunOnUiThread(() => { dialogBuilder.Create().Show(); });
                    await _ViewModel.SetTextValue(null);
                    ((Android.App.Activity)_AppFormContext).RunOnUiThread(() => { _InputText.Text = string.Empty; });
                }
            }, _AppFormContext);
        }

        public void SetFocus()
        {
            // Moves focus to the numeric input. When focus later leaves the input,
            // FocusChangedCallback commits its text.
            _InputText.RequestFocus();
        }
    }
}
