/*
 * Renders a labelled text field in a workflow form or, when the view model allows printing, a
 * Print button in place of the field. In input mode the field shows the view model's current text,
 * writes it back when focus leaves, and follows view-model change notifications. In print mode a
 * click switches Bluetooth on if needed and starts a printer discovery. It then sends the current
 * text as ZPL to the first printer found and shows failures as alerts. _PrinterDiscovered links
 * the found and finished callbacks of one discovery run: it stops a second printer from printing
 * and tells the finish handler whether to report that none was found.
 */
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;
using System.ComponentModel;
using ValvaRex.Workflow.ViewModels;
using System;
using System.Linq;
using ValvaRex.Print;
using ValvaRex.Base;
using Android.Bluetooth;
using ValvaRex.Utils;
using TaltaTor.Core.Utils.Strings;

namespace ValvaRex.Controls
{
    public class StringTextControl : WorkflowControl, IFocussable
    {
        private readonly IStringTextViewModel _ViewModel;

        /// <summary>
        /// Created only when printing is not allowed, so it is null in print mode; SetGui and
        /// SetFocus check for that.
        /// </summary>
        private ScannableControl _InputText;

        private Button _PrintButton;

        /// <summary>
        /// Created only when printing is allowed.
        /// </summary>
        private ZebraPrinterDiscovery _PrinterDiscovery;

        /// <summary>
        /// Set by the first printer found in a discovery run and reset when that run finishes.
        /// </summary>
        private bool _PrinterDiscovered;

        public StringTextControl(AppForm appFormContext, LinearLayout separatorLayout, IStringTextViewModel stringTextViewModel) : base(appFormContext, separatorLayout, stringTextViewModel.Id)
        {
            _ViewModel = stringTextViewModel;

            Initialize();
            SetGui();
        }

        private void Initialize()
        {
            var label = new WebView(_AppFormContext);

            label.SetText(_ViewModel.LabelText);

            // Keeps focus off the label so it goes to the input.
            label.Focusable = false;

            // -1 and -2 are MATCH_PARENT and WRAP_CONTENT: full width and the height of the
            // content, with margins in pixels.
            var layoutParam = new LinearLayout.LayoutParams(-1, -2);
            layoutParam.SetMargins(6, 3, 3, 3);

            label.LayoutParameters = layoutParam;

            AddView(label);

            // The two modes exclude each other: print mode builds no text field, no binding, no
            // change handler and no focus listener.
            if (_ViewModel.AllowPrint)
            {
                _PrinterDiscovery = new ZebraPrinterDiscovery(_AppFormContext);

                _PrintButton = new Button(_AppFormContext);

                var printButtonLayoutParam = new LinearLayout.LayoutParams(-1, -2);
                printButtonLayoutParam.SetMargins(6, 3, 3, 3);

                _PrintButton.Text = "Print".translate();
                _PrintButton.LayoutParameters = printButtonLayoutParam;

                _PrintButton.Click += OnPrintButtonClick;

                AddView(_PrintButton);

                AddView(_SeparatorLayout);
            }
            else
            {
                // Scanning is on only when the view model allows it and the field is editable and
                // visible; for example, AllowScan true with IsReadOnly true gives no scanning.
                _InputText = new ScannableControl(_AppFormContext, (_ViewModel.AllowScan && !_ViewModel.IsReadOnly && _ViewModel.IsVisible), _ViewModel.TextLines);

                _InputText.LayoutParameters = new LinearLayout.LayoutParams(-1, -2);

                AddView(_InputText);
                AddView(_SeparatorLayout);

                // The text is bound before the change handler is assigned, so the initial value
                // comes from this call.
                BindFromViewModel();

                _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;

                _InputText.FocusChange += FocusChangedCallback;
            }

            SetGui();
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
                Visibility = ViewStates.Visible;
            else
                Visibility = ViewStates.Gone;

            if (_InputText != null)
            {
                // Fixed planning locks the field the same way read-only does.
                if (_ViewModel.IsReadOnly || _ViewModel.IsFixedPlanning)
                    _InputText.Enabled = false;
                else
                    _InputText.Enabled = true;
            }
        }

        private void BindFromViewModel()
        {
            // A null value is shown as an empty field.
            _InputText.Text = (_ViewModel.CurrentTextValue != null) ? _ViewModel.CurrentTextValue : String.Empty;
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_ViewModel.CurrentTextValue))
                BindFromViewModel();

            if (args.PropertyName == nameof(_ViewModel.IsEnabled))
                BindVisibilityFromViewModel();

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        private async void FocusChangedCallback(object sender, View.FocusChangeEventArgs e)
        {
            // Only losing focus writes the value back; gaining focus returns at once.
            if (e.HasFocus == true)
                return;

            // Exceptions from the write go to the workflow exception manager together with the
            // form context.
            await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
            {
                // An empty field is stored as null, which mirrors BindFromViewModel showing null
                // as empty.
                await _ViewModel.SetTextValue(_InputText.Text == String.Empty ? null : _InputText.Text);

            }, _AppFormContext);
        }

        private void OnPrintButtonClick(object sender, EventArgs e)
        {
            // DefaultAdapter is null on devices without Bluetooth.
            var adapter = BluetoothAdapter.DefaultAdapter;

            if (adapter == null)
            {
                _AppFormContext.RunOnUiThread(() => { MPApp.Instance.Alert("Bluetooth not supported".translate()); });
                return;
            }

            // A disabled adapter is asked to turn on before discovery is started.
            if (!adapter.IsEnabled)
                adapter.Enable();

            // The wait panel stays up until a print finishes or fails, or discovery ends without a
            // printer.
            _AppFormContext.RunOnUiThread(() => { _AppFormContext.ShowInfoPanelWait("Printing".translate()); });

            // Removing before adding keeps one subscription per event however often Print is
            // pressed; OnPrinterFound removes itself after a hit, so this adds it again for the
            // next run.
            _PrinterDiscovery.PrinterFound -= OnPrinterFound;
            _PrinterDiscovery.PrinterFound += OnPrinterFound;

            _PrinterDiscovery.DiscoveryFinished -= OnDiscoveryFinished;
            _PrinterDiscovery.DiscoveryFinished += OnDiscoveryFinished;

            _PrinterDiscovery.StartDiscovery();
        }

        private void OnDiscoveryFinished()
        {
            // No printer was found in this run, so the wait panel is closed and the user is
            // alerted; the reset below prepares the next run.
            if (!_PrinterDiscovered)
            {
                _AppFormContext.RunOnUiThread(() => { _AppFormContext.HideInfoPanel(); });
                _AppFormContext.RunOnUiThread(() => { MPApp.Instance.Alert("No printer found.".translate()); });
            }
            _PrinterDiscovered = false;
        }

        private void OnPrinterFound(LinkOS.Plugin.Abstractions.IDiscoveredPrinter printer)
        {
            // The flag and the unsubscribe below let only the first printer of a run print, and
            // later ones are ignored.
            if (printer != null && !_PrinterDiscovered)
            {
                _PrinterDiscovered = true;
                var zebraPrinter = new ValvaRexZebraPrinter(printer);
                _PrinterDiscovery.PrinterFound -= OnPrinterFound;

                PrintZPL(zebraPrinter, _ViewModel.CurrentTextValue);
            }
        }

        private void OnPrintFinished()
        {
            _AppFormContext.RunOnUiThread(() => { _AppFormContext.HideInfoPanel(); });
        }

        private void PrintZPL(ValvaRexZebraPrinter zebraPrinter, string zpl)
        {
            // With no printer or empty text, nothing is sent and the wait panel is just closed.
            if (zebraPrinter != null && !String.IsNullOrEmpty(zpl))
            {
                // On success the wait panel is closed by OnPrintFinished.
                zebraPrinter.PrintFinished += OnPrintFinished;

                // Printing runs on a separate task so the UI thread is not held up; every UI
                // change is posted back through RunOnUiThread.
                var printTask = new Task(() =>
                {
                    try
                    {
                        zebraPrinter.PrintZpl(zpl);
                    }
                    catch (ZebraPrinterException ex)
                    {
                        _AppFormContext.RunOnUiThread(() => { _AppFormContext.HideInfoPanel(); });

                        // Each printer error is translated, and the errors are joined one per line
                        // with CRLF into a single alert.
                        var errors = String.Join("\r\n", ex.Errors.Select(s => s.translate()));
                        _AppFormContext.RunOnUiThread(() => { MPApp.Instance.Alert(String.Format("Error printing: {0}".translate(), errors)); });
                    }
                    catch (Exception ex)
                    {
                        _AppFormContext.RunOnUiThread(() => { _AppFormContext.HideInfoPanel(); });
                        _AppFormContext.RunOnUiThread(() => { MPApp.Instance.Alert(String.Format("Error printing: {0}".translate(), ex.Message)); });
                    }
                });

                printTask.Start();
            }
            else
                _AppFormContext.RunOnUiThread(() => { _AppFormContext.HideInfoPanel(); });
        }

        /// <summary>
        /// Does nothing in print mode, where there is no text field.
        /// </summary>
        public void SetFocus()
        {
            _InputText?.RequestFocus();
        }
    }
}
