/*
 * Edits a nullable signed integer for a workflow field with a number keyboard and writes the value
 * to the view model when the input loses focus. An empty field saves null. A number outside int's
 * range shows a warning, saves null and clears the field. CurrentTextValue notifications rewrite
 * the text, IsEnabled reruns SetGui, and SetFocus lets callers move focus to the input.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using System.Threading.Tasks;
using ValvaRex.Base;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Utils;
using System.ComponentModel;
using TaltaTor.Core.Utils.Strings;

namespace ValvaRex.Controls
{
    public class IntegerTextControl : WorkflowControl, IFocussable
    {
        #region Attributes

        //Other
        private readonly IIntegerTextViewModel _ViewModel;

        private EditText _InputText;

        #endregion Attributes

        #region Constructors

        public IntegerTextControl(AppForm appFormContext, LinearLayout separatorLayout,
            IIntegerTextViewModel integerTextViewModel) : base(appFormContext, separatorLayout, integerTextViewModel.Id)
        {
            this._ViewModel = integerTextViewModel;
            this.Initialize();
            this.SetGui();
        }

        #endregion Constructors

        #region Methods

        private void Initialize()
        {
            WebView labelText = new WebView(_AppFormContext);
            WebViewExtensions.SetText(labelText, _ViewModel.LabelText);
            labelText.Focusable = false;
            var layoutparamLabel = new LinearLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);
            // Margins are in pixels: 6 on the left and 3 on the top, right and bottom.
            layoutparamLabel.SetMargins(6, 3, 3, 3);
            labelText.LayoutParameters = layoutparamLabel;
            this.AddView(labelText);

            _InputText = new EditText(_AppFormContext);
            _InputText.LayoutParameters = new LinearLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);
            // Signed number input, so a leading minus sign can be typed.
            _InputText.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagSigned;
            this.AddView(_InputText);

            this.AddView(_SeparatorLayout);

            // This call needs _InputText to exist, so it comes after the EditText is created. The
            // constructor runs SetGui again afterwards.
            SetGui();

            BindFromViewModel();
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            _InputText.FocusChange += FocusChangedCallback;
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {
                this.Visibility = ViewStates.Visible;
            }
            else
            {
                this.Visibility = ViewStates.Gone;
            }

            // Read-only or fixed-planning values cannot be edited. IsEnabled is not checked here,
            // so it does not disable the input.
            if (_ViewModel.IsReadOnly || _ViewModel.IsFixedPlanning)
            {
                _InputText.Enabled = false;
                return;
            }
            _InputText.Enabled = true;
        }

        private void BindFromViewModel()
        {
            // A null value shows as an empty field.
            _InputText.Text = _ViewModel.CurrentTextValue == null ? string.Empty : _ViewModel.CurrentTextValue.ToString();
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
            // Only focus loss saves, so typing alone does not change the view model.
            if (!e.HasFocus)
            {
                await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
                {
                    try
                    {
                        // For example, "42" saves 42 and "" saves null. "3000000000" exceeds
                        // int.MaxValue (2147483647), so int.Parse throws OverflowException and the
                        // catch below handles it. Other parse failures, such as a lone "-", reach
                        // the workflow exception manager.
                        await _ViewModel.SetTextValue(_InputText.Text == string.Empty ? (int?)null : int.Parse(_InputText.Text));
                    }
                    catch (OverflowException)
                    {
                        AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(_AppFormContext);
                        dialogBuilder.SetTitle("Warning".translate());
                        dialogBuilder.SetMessage(string.Format("Input number in {0} is either too small or too large.".translate(), _ViewModel.VariableName));
                        _AppFormContext.RunOnUiThread(() =>
                        {
                            AlertDialog dialog = dialogBuilder.Create();
                            dialog.Show();
                        });
                        // The value is reset to null before the field is cleared. Clearing the
                        // text does not save again, because saving happens only on focus loss.
                        await _ViewModel.SetTextValue((int?)null);
                        _AppFormContext.RunOnUiThread(() => _InputText.Text = string.Empty);
                    }
                },
                _AppFormContext);
            }
        }

        /// <summary>
        /// Lets callers move input focus straight to the number field.
        /// </summary>
        public void SetFocus()
        {
            this._InputText.RequestFocus();
        }

        #endregion Methods
    }
}
