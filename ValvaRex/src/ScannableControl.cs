/*
 * Builds a horizontal input row made of an EditTextScannable and a camera button, and lets a user
 * fill the field by scanning a barcode with ZXing. A button click focuses the field and starts an
 * asynchronous scan; the result is wrapped in ValvaRexZXingResult, checked for a valid check
 * digit, then written to the field and announced through OnBarcodeScan when the control is
 * scannable. Focus, text and editor-action events are forwarded straight to the inner field, so
 * subscribers receive the field as sender. Exceptions from clicks and scans are passed to the
 * hosting AppForm.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using ZXing.Mobile;
using TaltaTor.Core.Barcode;
using System.Threading.Tasks;
using System;
using System.Reflection;
using Android.Views;
using Android.Views.InputMethods;
using static Android.Views.View;

namespace ValvaRex
{
    public class ScannableControl : LinearLayout, ValvaRex.Controls.IScannableWorkflowControl
    {
        /// <summary>
        /// Created in Initialize, so the forwarding events, properties and methods that use it only
        /// work after a constructor has run.
        /// </summary>
        EditTextScannable txt;
        ImageButton ivBarcode;
        Context _activityContext;
        MobileBarcodeScanner scanner;
        private EventHandler<TextView.EditorActionEventArgs> _EditorAction;

        private int numLines = 1;
        private bool scannable = true;
        private bool isEnabled = true;

        public event System.EventHandler<BarcodeScannerEventArgs> OnBarcodeScan;

        /// <summary>
        /// Forwards subscriptions to the inner field, so handlers see the EditTextScannable, not
        /// this control, as sender.
        /// </summary>
        public event System.EventHandler<FocusChangeEventArgs> FocusChange
        {
            add
            {
                txt.FocusChange += value;
            }
            remove
            {
                txt.FocusChange -= value;
            }
        }

        public event System.EventHandler<Android.Text.TextChangedEventArgs> TextChanged
        {
            add
            {
                txt.TextChanged += value;
            }
            remove
            {
                txt.TextChanged -= value;
            }
        }

        public EditTextScannable Txt
        {
            get { return txt; }
        }

        // Event to handle the done key of the keyboard
        public event EventHandler<TextView.EditorActionEventArgs> EditorAction
        {
            // Subscribing switches the keyboard action key to Done; the handler is kept in
            // _EditorAction as well so the remover can tell when none are left.
            add
            {
                txt.ImeOptions = ImeAction.Done;
                _EditorAction += value;
                txt.EditorAction += value;
            }
            remove
            {
                _EditorAction -= value;
                txt.EditorAction -= value;

                // Reads the private handler field by reflection; after the last handler is removed
                // it is null and the keyboard action goes back to ImeNull.
                var handlers = GetType().GetField("_EditorAction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this) as Delegate;
                if (handlers == null)
                {
                    txt.ImeOptions = ImeAction.ImeNull;
                }
            }
        }

        /// <summary>
        /// numLines and scannable are stored before Initialize because Initialize passes them to
        /// the inner field when creating it.
        /// </summary>
        public ScannableControl(Context context, bool scannable, int numLines)
            : base(context)
        {
            _activityContext = context;

            this.numLines = numLines;
            this.scannable = scannable;

            Initialize();

            // Gone removes the camera button from layout as well as hiding it, so the field's
            // weight lets it take the full row.
            if (!scannable)
            {
                ivBarcode.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// These constructors keep numLines at 1, so the field is single-line.
        /// </summary>
        public ScannableControl(Context context, bool scannable)
            : base(context)
        {
            _activityContext = context;
            this.scannable = scannable;

            Initialize();

            if (!scannable)
            {
                ivBarcode.Visibility = ViewStates.Gone;
            }
        }
        public ScannableControl(Context context, IAttributeSet attrs, bool scannable)
            : base(context, attrs)
        {
            _activityContext = context;
            this.scannable = scannable;

            Initialize();

            if (!scannable)
            {
                ivBarcode.Visibility = ViewStates.Gone;
            }
        }
        public ScannableControl(Context context, IAttributeSet attrs, int defStyle, bool scannable)
            : base(context, attrs, defStyle)
        {
            _activityContext = context;
            this.scannable = scannable;

            Initialize();

            if (!scannable)
            {
                ivBarcode.Visibility = ViewStates.Gone;
            }
        }
        /// <summary>
        /// Constructors without a scannable argument keep the default true, so the camera button
        /// stays visible.
        /// </summary>
        public ScannableControl(Context context)
            : base(context)
        {
            this._activityContext = context;

            Initialize();
        }
        public ScannableControl(Context context, IAttributeSet attr)
            : base(context, attr)
        {
            this._activityContext = context;

            Initialize();
        }
        public ScannableControl(Context context, IAttributeSet attr, int defStyle)
            : base(context, attr, defStyle)
        {
            this._activityContext = context;

            Initialize();
        }

        void Initialize()
        {
            Orientation = Android.Widget.Orientation.Horizontal;

            // Edit Text
            txt = new EditTextScannable(_activityContext, scannable, numLines, this);
            // Must run after the inner field is created, since it sets the field's layout
            // parameters and line mode.
            txt.Initialize();

            ivBarcode = new ImageButton(_activityContext);

            LinearLayout.LayoutParams ivParams = new LinearLayout.LayoutParams(
                LinearLayout.LayoutParams.WrapContent,
                LinearLayout.LayoutParams.WrapContent);

            var iconMargin = GraphicUtility.ConvertDipToPixels(4);
            ivParams.SetMargins(0, iconMargin, 0, iconMargin);
            ivBarcode.LayoutParameters = ivParams;

            ivBarcode.SetImageResource(Resource.Drawable.cameraIcon);

            var iconPadding = GraphicUtility.ConvertDipToPixels(5);
            ivBarcode.SetPadding(iconPadding, iconPadding, iconPadding, iconPadding);

            // Focus is requested first so the field holding the scanned text is the active one;
            // the cast below requires the context passed to the constructor to be an AppForm.
            ivBarcode.Click += delegate
            {
                try
                {
                    txt.RequestFocus();
                    BarcodeScan();
                }
                catch (Exception ex)
                {
                    ((AppForm)_activityContext).ManageException(ex);
                }
            };

            AddView(txt);
            AddView(ivBarcode);

            scanner = new MobileBarcodeScanner();
        }

        /// <summary>
        /// Re-applies the field's current input type before changing its line count.
        /// </summary>
        public void SetLines(int numLines)
        {
            txt.InputType = InputType;
            txt.SetLines(numLines);
        }

        /// <summary>
        /// Removing before adding keeps the handler registered at most once, even when this is
        /// called repeatedly with the same delegate.
        /// </summary>
        public void setOnChangeText(EventHandler<Android.Text.TextChangedEventArgs> del)
        {
            txt.TextChanged -= del;
            txt.TextChanged += del;
        }

        public Android.Text.InputTypes InputType
        {
            get
            {
                return txt.InputType;
            }
            set
            {
                txt.InputType = value;
            }
        }

        public void SetFocus()
        {
            Txt.RequestFocus();
        }

        public string Text
        {
            get
            {
                return txt.Text;
            }
            set
            {
                txt.Text = value;
            }
        }

        /// <summary>
        /// The getter returns the cached flag rather than base state; the setter updates the
        /// layout, the field and the camera button together.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                base.Enabled = value;
                txt.Enabled = value;
                ivBarcode.Enabled = value;
                isEnabled = value;
            }
        }

        /// <summary>
        /// Async void, so callers cannot await the scan; any failure from the scanner or result
        /// wrapping is passed to the form's exception handling.
        /// </summary>
        public async void BarcodeScan()
        {
            scanner.UseCustomOverlay = false;
            scanner.TopText = "Hold the camera up to the barcode\nAbout 6 inches away";
            scanner.BottomText = "Wait for the barcode to automatically scan!";

            try
            {
                // Native scanning with TryHarder favors finding a barcode over speed; Code 39
                // extended decoding is turned off.
                var options = new MobileBarcodeScanningOptions
                {
                    UseCode39ExtendedMode = false,
                    UseNativeScanning = true,
                    TryHarder = true
                };
                // Control returns to the caller here; the remaining steps run when the scanner
                // finishes, and any exception is caught below.
                var result = await scanner.Scan(options);

                ValvaRexZXingResult tresult = new ValvaRexZXingResult(result);
                HandleScanResult(tresult);
            }
            catch (Exception ex)
            {
                ((AppForm)_activityContext).ManageException(ex);
            }
        }


        /// <summary>
        /// Nothing happens for a null wrapper or an empty barcode; a barcode whose check digit
        /// fails is reported through the wrapper and no event is raised.
        /// </summary>
        private void HandleScanResult(ValvaRexZXingResult result)
        {
            if (result != null && !string.IsNullOrEmpty(result.Barcode))
            {
                // check the barcode check digit
                if (result.HasValidCheckdigit)
                {
                    var eventArgs = new BarcodeScannerEventArgs(result.Barcode, result.Result.BarcodeFormat.ToString());

                    // The returned task is not awaited; it completes synchronously anyway.
                    OnCameraBarcodeScanAsync(this, eventArgs);
                }
                else
                {
                    result.BarCodeInvalidMessage();
                }
            }
        }

        /// <summary>
        /// When the control is not scannable the data is dropped: the text is not set and
        /// OnBarcodeScan is not raised. The text is set before the event, so handlers already see
        /// the new value.
        /// </summary>
        public Task OnCameraBarcodeScanAsync(object sender, BarcodeScannerEventArgs e)
        {
            if (scannable)
            {
                Text = e.Data;

                OnBarcodeScan?.Invoke(this, e);
            }

            return Task.FromResult(0);
        }
    }
}
