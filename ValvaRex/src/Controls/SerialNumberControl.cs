/*
 * A workflow control for entering a serial number in a scannable text field. A label is rendered
 * in a web view, and any proposed serial number is shown in red above the field. The field's value
 * goes to the view model's SetSerialNumber when the field loses focus or a barcode scan completes,
 * with an empty string sent as null. Through AsyncPropertyChanged, a new CurrentSerialNumber
 * rebinds the text and validation marker, and an IsEnabled change reruns SetGui. Typing clears any
 * compound drawables on the field.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content.Res;
using Android.Webkit;
using Android.Widget;
using ZXing.Mobile;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Controls
{
    public class SerialNumberControl : WorkflowControl, IFocussable
    {
        private readonly ISerialNumberViewModel _ViewModel;

        /// <summary>
        /// Its Txt property is the inner edit text that carries errors and drawables.
        /// </summary>
        private ScannableControl _BarcodeScannableControl;

        private TextView _ProposedBarcodeLabel;

        public SerialNumberControl(AppForm appFormContext, LinearLayout separatorLayout, ISerialNumberViewModel serialNumberViewModel)
            :base(appFormContext, separatorLayout, serialNumberViewModel.Id)
        {
            _ViewModel = serialNumberViewModel;

            Initialize();
        }

        private void Initialize()
        {

            _ProposedBarcodeLabel = new TextView(_AppFormContext);
            _ProposedBarcodeLabel.Visibility = ViewStates.Gone;

            // The label stays Gone when there is no proposed serial number, so it takes no space.
            if(!string.IsNullOrEmpty(_ViewModel.ProposedSerialNumber))
            {
                _ProposedBarcodeLabel.Visibility = ViewStates.Visible;
                _ProposedBarcodeLabel.Text = _ViewModel.ProposedSerialNumber;            
                _ProposedBarcodeLabel.SetTextColor(Color.Red);
            }
            

            // The second argument is true only when the field is not read-only and is visible.
            _BarcodeScannableControl = new ScannableControl(_AppFormContext, _ViewModel.IsReadOnly == false && _ViewModel.IsVisible, 
                1);

            // A width of -1 equals MatchParent, and the weight of 1 gives the control the
            // remaining width.
            _BarcodeScannableControl.LayoutParameters = new LinearLayout.LayoutParams(-1, LinearLayout.LayoutParams.WrapContent, 1);

            WebView webView = new WebView(_AppFormContext);

            webView.SetText(_ViewModel.LabelText);

            LinearLayout.LayoutParams webViewLayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            // SetMargins takes pixel values, so these margins do not scale with screen density.
            webViewLayoutParameters.SetMargins(6, 3, 3, 3);
            webView.LayoutParameters = webViewLayoutParameters;

            // SetGui at the end of Initialize overrides this value based on IsReadOnly.
            _BarcodeScannableControl.Enabled = _ViewModel.IsEnabled;

            AddView(webView);
            AddView(_ProposedBarcodeLabel);
            AddView(_BarcodeScannableControl);
            AddView(_SeparatorLayout);           

            _BarcodeScannableControl.Txt.TextChanged += BarcodeScannableControlTextChangedNullValidationCallback;
            _BarcodeScannableControl.FocusChange += BarcodeScannableControlFocusChangeCallback;
            _BarcodeScannableControl.OnBarcodeScan += BarcodeScannableControlOnBarcodeScanCallback;
            
            // The initial bind runs before the handler is assigned, so current values are shown
            // without waiting for a notification.
            BindFromViewModel();
            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;

            SetGui();
        }

        private void BindFromViewModel()
        {
            _BarcodeScannableControl.Text = _ViewModel.CurrentSerialNumber;

            if(_ViewModel.ValidationStatus != null)
            {                
                // WARNING and ERROR both show the message with a warning icon. OK clears the error
                // and puts the error icon at the right of the field. Any other status only sets
                // the text.
                switch (_ViewModel.ValidationStatus)
                {
                    case (OnValidateStatus.WARNING):
                    case (OnValidateStatus.ERROR):

                        Drawable iconWarning = ResourcesCompat.GetDrawable(Resources, Resource.Drawable.Icon_warning, _AppFormContext.Theme);
                        iconWarning.SetBounds(0, 0, iconWarning.IntrinsicWidth, iconWarning.IntrinsicHeight);

                        _BarcodeScannableControl.Txt.SetError(_ViewModel.ValidationMessage, iconWarning);
                        _BarcodeScannableControl.TextChanged -= BarcodeScannableControlTextChangedNullValidationCallback;
                        _BarcodeScannableControl.Text = _ViewModel.CurrentSerialNumber;
                        _BarcodeScannableControl.TextChanged += BarcodeScannableControlTextChangedNullValidationCallback;

                        break;

                    case (OnValidateStatus.OK):

                        Drawable iconErrorDelete = ResourcesCompat.GetDrawable(Resources, Resource.Drawable.Icon_error, _AppFormContext.Theme);
                        iconErrorDelete.SetBounds(0, 0, iconErrorDelete.IntrinsicWidth, iconErrorDelete.IntrinsicHeight);

                        _BarcodeScannableControl.Txt.SetError(EditTextScannable.SetErrorNullValue, null);    
                            
                        _BarcodeScannableControl.Txt.SetCompoundDrawablesWithIntrinsicBounds(null, null, iconErrorDelete, null);

                        _BarcodeScannableControl.TextChanged -= BarcodeScannableControlTextChangedNullValidationCallback;
                        _BarcodeScannableControl.Text = _ViewModel.CurrentSerialNumber;
                        _BarcodeScannableControl.TextChanged += BarcodeScannableControlTextChangedNullValidationCallback;

                        break;
                }
            }
        }

        /// <summary>
        /// Only CurrentSerialNumber and IsEnabled changes are handled; any other property name is
        /// ignored.
        /// </summary>
        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ViewModel.CurrentSerialNumber))
            {
                BindFromViewModel();
            }

            if (args.PropertyName == nameof(IWorkflowViewModel.IsEnabled))
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        /// <summary>
        /// Removing all four compound drawables means the icon set for an OK result disappears as
        /// soon as the text changes.
        /// </summary>
        private void BarcodeScannableControlTextChangedNullValidationCallback(object sender, Android.Text.TextChangedEventArgs e)
        {
            _BarcodeScannableControl.Txt.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
        }

        /// <summary>
        /// Gaining focus does nothing; the value is only submitted when focus leaves the field.
        /// </summary>
        private async void BarcodeScannableControlFocusChangeCallback(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus == true)
            {
                return;
            }

            // The text is read when the lambda runs. For example, "" is sent as null and "A12" is
            // sent unchanged.
            await WorkflowControlExceptionManager.ManageWorkflowControlException(
                async () => { await _ViewModel.SetSerialNumber(_BarcodeScannableControl.Text == string.Empty ? null : _BarcodeScannableControl.Text); }, _AppFormContext);
        }

        /// <summary>
        /// The scan handler reads the control's current Text rather than anything in the event
        /// arguments.
        /// </summary>
        private async void BarcodeScannableControlOnBarcodeScanCallback(object sender, BarcodeScannerEventArgs e)
        {
            await WorkflowControlExceptionManager.ManageWorkflowControlException(
                async() => { await _ViewModel.SetSerialNumber(_BarcodeScannableControl.Text == string.Empty ? null : _BarcodeScannableControl.Text); }, _AppFormContext);
        }

        /// <summary>
        /// Visibility follows IsVisible, and editability here depends only on IsReadOnly.
        /// </summary>
        private void SetGui()
        {
            if (_ViewModel.IsVisible == true)
            {
                Visibility = ViewStates.Visible;
            }
            else
            {
                Visibility = ViewStates.Gone;
            }

            if (_ViewModel.IsReadOnly == true)
            {
                _BarcodeScannableControl.Enabled = false;
            }
            else
            {
                _BarcodeScannableControl.Enabled = true;
            }
        }

        /// <summary>
        /// Implements IFocussable by passing focus on to the scannable field.
        /// </summary>
        public void SetFocus()
        {
            _BarcodeScannableControl.SetFocus();
        }
    }
}
