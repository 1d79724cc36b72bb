/*
 * Base activity for the app's screens, tying each one to shared app state and device input.
 * Lifecycle callbacks keep MPApp.Instance.mainActivity pointing at the foreground form, which
 * static helpers such as InfoPanelForm use as their UI owner. They also pair registration of the
 * scanner handler and broadcast receivers in OnResume with removal in OnPause. Barcodes come from
 * the scanner service or from an external keyboard-style device, are trimmed and passed one at a
 * time through Scanner_BarcodeScan, and reach subclasses through OnBarcodeScan. New intents from
 * notifications or event deep links are stored as bundles and, when the intent asks for it, acted
 * on at once.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.Widget;
using Android.Graphics.Drawables;
using System.Collections.Generic;
using System.IO;
using Java.IO;
using TaltaTor.Core;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using Android.Graphics;
using System;
using System.Threading.Tasks;
using ValvaRex.Base;
using System.Runtime.ExceptionServices;
using Android.Content.PM;
using TaltaTor.Core.Logging;
using System.Linq;
using Android.Support.V4.Content;
using ValvaRex.Device;
using Android.Hardware.Usb;
using Android.Util;
using TaltaTor.Core.Utils.Strings;
using Android.Text;
using ValvaRex.Enums;
using ValvaRex.Utils;

namespace ValvaRex
{
	/// <summary>
	/// The attribute is read back in OnCreate's catch block to decide whether a startup failure
	/// stores the crash flag before the app goes to WaitForm.
	/// </summary>
	[BypassLoginOnCrash]
	[Activity(Label = "AppForm")]
    [IntentFilter(new[] { UsbManager.ActionUsbDeviceAttached, UsbManager.ActionUsbAccessoryAttached })]
    [MetaData(UsbManager.ActionUsbDeviceAttached, Resource = "@xml/usb_device_filter")]
    [MetaData(UsbManager.ActionUsbAccessoryAttached, Resource = "@xml/accessory_filter")]
    public abstract class AppForm : AppCompatActivity
    {
        private NotifcationsBroadcastReceiver notifyReceiver = new NotifcationsBroadcastReceiver();
        private EMDKBarcodeIntentReceiver _ScannerReceiver = new EMDKBarcodeIntentReceiver();
        private bool Scanning;
        private bool _isInBackground;
        private System.Threading.ManualResetEvent _FormRunOnUiThreadWaitHandle;
        private int _ConcurrentRunOnUiThreadCalls;
        private System.Threading.Thread _uiThread;
        public bool IsInBackground => _isInBackground;
        protected Bundle _notificationBundle;
        public Bundle NotificationBundle => _notificationBundle;

        protected Bundle _eventDeepLinkBundle;
        public Bundle EventDeepLinkBundle => _eventDeepLinkBundle;

        // Startup registers this form as current and installs a crash handler that holds a pending
        // intent for the package's launch activity; any exception during this setup sends the user
        // to WaitForm instead.
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // A WaitForm started into a task that already has another activity at its root
                // closes immediately, leaving the existing task as it is.
                if (GetType() == typeof(WaitForm) && !this.IsTaskRoot)
                {
                    this.Finish();
					return;
                }

                Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, bundle);

                MPApp.Instance.mainActivity = this;

                // CancelCurrent cancels any earlier pending intent with the same request code 0
                // before this one is created, so the crash handler gets a fresh one each time a
                // form is created.
                Intent restartIntent = ApplicationContext.PackageManager.GetLaunchIntentForPackage(ApplicationContext.PackageName);
                PendingIntent intent = PendingIntent.GetActivity(
                    this.ApplicationContext, 0, restartIntent,
                    PendingIntentFlags.CancelCurrent);

                MPApp.Instance.ValvaRexUncaughtExceptionHandler = new ValvaRexThreadUncaughtExceptionHandler(this.ApplicationContext, this, intent);
                
            }
            catch (Exception)
            {
                // Looked up on the runtime type, so the subclass being created decides; the flag
                // is stored only when the attribute is found and its BypassLogin is true.
                var customAttribute = (BypassLoginOnCrashAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(BypassLoginOnCrashAttribute));
                
                if (customAttribute != null && customAttribute.BypassLogin)
                {
                    ValvaRex.Utils.SharedPreferencesUtil.StoreOnCrash(this, true);
                }

                Intent i = new Intent(this, typeof(WaitForm));
                StartActivity(i);
                Finish();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Reassigned here and in OnResume as well as in OnCreate, because returning to an
            // existing form does not run OnCreate again.
            MPApp.Instance.mainActivity = this;
        }

        protected override void OnResume()
        {
            base.OnResume();

            MPApp.Instance.mainActivity = this;

            // needs scann handler registration on resume
            if (MPApp.Instance.Scanner != null)
            {
                MPApp.Instance.Scanner.AddHandler(Scanner_BarcodeScan);
            }

            // Both receivers are registered here and unregistered in OnPause; the calls must stay
            // paired, since Android throws when unregistering a receiver that is not registered.
            RegisterReceiver(notifyReceiver, new IntentFilter("com.ValvaRex.ValvaRex.FORWARD"));

            // The scanner receiver only gets broadcasts with the action "ValvaRexBarcode" and the
            // default category.
            var filter = new IntentFilter("ValvaRexBarcode");
            filter.AddCategory(Intent.CategoryDefault);
            RegisterReceiver(_ScannerReceiver, filter);
            _isInBackground = false;
        }

        protected override void OnPause()
        {
            base.OnPause();

            // needs scann handler removing
            if (MPApp.Instance.Scanner != null)
            {
                MPApp.Instance.Scanner.RemoveHandler(Scanner_BarcodeScan);
            }

            UnregisterReceiver(notifyReceiver);
            UnregisterReceiver(_ScannerReceiver);
            // Exposed through IsInBackground; true from OnPause until the next OnResume.
            _isInBackground = true;
        }

        // The notification and deep-link checks run independently, so one intent can set both
        // bundles. A notification is kept only when its "additional_info" string is non-empty, and
        // a deep link only when it has "idfks". In both cases handling runs right away only if the
        // intent asks for an automatic transition; otherwise the bundle waits in
        // NotificationBundle or EventDeepLinkBundle.
        protected override async void OnNewIntent(Intent intent)
        {
            System.Console.WriteLine($"comesFromNotify => {IntentUtility.ComesFromNotify(intent)}");
            System.Console.WriteLine($"AutomaticTransition => {IntentUtility.NeedsAutomaticTransition(intent)}");

            MPApp.Instance.Logger.Write("DBG: Activity " + this.Class.SimpleName + " opened", LogType.Default, LogLevel.Verbose);

            System.Console.WriteLine("DBG: Activity " + this.Class.SimpleName + " opened", LogType.Default, LogLevel.Verbose);

            if (IntentUtility.ComesFromNotify(intent))
            {

                MPApp.Instance.Logger.Write("APP: Activity " + this.Class.SimpleName + " opened from notification", LogType.Default, LogLevel.Verbose);

                System.Console.WriteLine("APP: Activity " + this.Class.SimpleName + " opened from notification", LogType.Default, LogLevel.Verbose);

                // ToBundle is given the four keys to copy from the intent; a null result skips
                // notification handling.
                var notifyBundle = IntentUtility.ToBundle(intent, new string[] { "title", "message", "notify_type", "additional_info" });

                if (notifyBundle != null)
                {
                    if (notifyBundle.ContainsKey("additional_info") && !string.IsNullOrEmpty(notifyBundle.GetString("additional_info")))
                    {
                        _notificationBundle = notifyBundle;
                        if (IntentUtility.NeedsAutomaticTransition(intent))
                        {
                            HandleNotification(notifyBundle);
                        }
                    }
                }
            }

            if (IntentUtility.ComesFromEventDeepLink(intent))
            {
                var eventDeepLinkBundle = IntentUtility.ToBundle(intent, new string[] { "idfks", "idCenter" });
                if (eventDeepLinkBundle != null)
                {
                    if (eventDeepLinkBundle.ContainsKey("idfks"))
                    {
                        _eventDeepLinkBundle = eventDeepLinkBundle;
                        if (IntentUtility.NeedsAutomaticTransition(intent))
                        {
                            await HandleEventDeepLink(eventDeepLinkBundle);
                        }
                    }
                }
            }
        }

        // When a finger lifts outside the focused text field, focus is cleared and the soft
        // keyboard is hidden; the event is always passed to base afterwards, so the tap still
        // reaches the view under it.
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up
                && CurrentFocus is EditText)
            {
                var outRect = new Rect();
                var focusedView = CurrentFocus;

                focusedView.GetGlobalVisibleRect(outRect);

                // Raw coordinates are screen-based, matching the global visible rect of the
                // focused view.
                if (!(outRect.Contains((int)e.RawX, (int)e.RawY)))
                {
                    focusedView.ClearFocus();

                    var inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);

                    inputMethodManager.HideSoftInputFromWindow(focusedView.WindowToken, HideSoftInputFlags.None);
                }
            }
            return base.DispatchTouchEvent(e);
        }

        // Collects characters from an external scanner between Enter keys; it persists across
        // calls to DispatchKeyEvent and is emptied each time a barcode is dispatched.
        string scanBuffer;
        public override bool DispatchKeyEvent(KeyEvent e)
        {
            try
            {
                // manage external scanner on activity override version.
                InputDevice dev = null;
                // Only a non-negative id is looked up; for other events dev stays null and the
                // event goes to base.
                if (e.DeviceId >= 0)
                {
                    dev = InputDevice.GetDevice(e.DeviceId);
                }

                // Only physical external devices are treated as scanners. All their key events,
                // down and up, return false without reaching base, so focused views never see the
                // typed characters.
                if (dev != null && dev.IsExternal && !dev.IsVirtual)
                {
                    if (e.Action == KeyEventActions.Down)
                    {
                        // carriage return = finish of barcode
                        if (e.KeyCode == Keycode.Enter)
                        {
                            // Example: keys 1, 2, 3 then Enter build "123", which is dispatched
                            // with an empty barcode type. The buffer is reset before the
                            // asynchronous dispatch so the following keys start a new code.
                            var barcodeEventArgs = new TaltaTor.Core.Barcode.BarcodeScannerEventArgs(scanBuffer, "");

                            scanBuffer = "";

                            // The scan is posted to the UI thread from a worker, so the key event
                            // returns before OnBarcodeScan runs; errors there are logged, not
                            // rethrown.
                            Task.Run(() =>
                            {
                                RunOnUiThread(async () =>
                                {
                                    try
                                    {
                                        await Scanner_BarcodeScan(this, barcodeEventArgs);
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error(this.GetType().FullName, "DispatchKeyEvent" + ex.Message);
                                    }
                                });
                            });
                        }
                        else if (e.IsPrintingKey)
                        {
                            // Non-printing keys such as Shift add nothing; UnicodeChar already
                            // carries the shifted character.
                            scanBuffer += ((char)e.UnicodeChar).ToString();
                        }
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(this.GetType().FullName, "DispatchKeyEvent" + ex.ToString());
            }
            // default
            return base.DispatchKeyEvent(e);
        }

        // A scan is dropped, not queued, while another scan is still being handled, while the
        // synchronizer is working, or while the wait panel is showing.
        async Task Scanner_BarcodeScan(object sender, TaltaTor.Core.Barcode.BarcodeScannerEventArgs e)
        {
            //Lock to prevent multiple calls
            if (Scanning)
                return;
            if (App.Instance != null && App.Instance.Synchronizer != null && App.Instance.Synchronizer.IsWorking)
                return;
            if (IsUiBlocked)
                return;

            // Set before the await and cleared in finally, so the flag is released even when
            // OnBarcodeScan throws; a second code read during a slow lookup returns at the first
            // check.
            Scanning = true;
            try
            {
                // Whitespace around the data, such as a trailing line break from the scanner, is
                // removed before subclasses see it.
                string content = e.Data.Trim();
                e = new TaltaTor.Core.Barcode.BarcodeScannerEventArgs(content, e.BarcodeType);
                await OnBarcodeScan(sender, e);
            }
            finally
            {
                Scanning = false;
            }
        }

        // Subclasses override this to react to a barcode; it is awaited inside the Scanning guard.
        protected virtual async Task OnBarcodeScan(object sender, TaltaTor.Core.Barcode.BarcodeScannerEventArgs e)
        {
            //dummy method to be overridden by modules
        }

        public void ShowInfoPanelWait(string text)
        {
            InfoPanelForm.Show(text);
        }

        public void HideInfoPanel()
        {
            InfoPanelForm.Hide();
        }

        // Reading Dialog can create the progress dialog or rebind it to the current main activity.
        public bool IsUiBlocked => InfoPanelForm.Dialog.IsShowing;

        public virtual void OnNotifyReceivedForeground(object sender, Context context, Bundle notifyBundle)
        {
        }

        protected virtual void OnNotifyReceivedBackground(object sender, Bundle notifyBundle)
        {
        }

        // Delegates to the forward receiver, with this form as the context.
        protected virtual void HandleNotification(Bundle notifyBundle)
        {
            MPApp.Instance.Logger.Write("APP: " + this.Class.Name + " handled a notification", LogType.Default, LogLevel.Verbose);
            notifyReceiver.HandleNotification(this, notifyBundle);
        }

        // Looks up the event by center id (0 when the bundle lacks "idCenter") and "idfks", then
        // branches on the code of its status.
        protected virtual async Task HandleEventDeepLink(Bundle eventDeepLinkBundle)
        {
            TaltaTor.Core.Business.Event openedEvent = Event.GetEventFromIdfks(eventDeepLinkBundle.GetInt("idCenter", 0), eventDeepLinkBundle.GetString("idfks"));
            List<TypeEventStatus> typeStatus = TypeEventStatus.GetTypeEventstatuses();

            if (openedEvent != null)
            {
                // FirstOrDefault gives null when the event's status id has no matching status type,
                // which falls to the default case.
                TypeEventStatus eventStatus = typeStatus.FirstOrDefault(s => s.IdEventStatus == openedEvent.IdEventStatus);
                switch (eventStatus?.CdStatusCode)
                {
                    case "CONFIRMED":
                    case "STARTED":
                        {
                            try
                            {
                                ShowInfoPanelWait("Please wait loading data".translate());
                                // The wait panel stays up during the agenda load and is hidden in
                                // finally; ManageException also hides it on failure.
                                await InstanceStarter.StartAgendaInstance<AppForm>(this, typeof(ActivityCenterSelection), openedEvent.UiSync);
                            }
                            catch (Exception ex)
                            {
                                ManageException(ex);
                            }
                            finally
                            {
                                HideInfoPanel();
                            }
                        }
                        break;
                    case "DONE":
                        {
                            MPApp.Instance.Alert("This event is already completed.".translate());
                        }
                        break;
                    default:
                        {
                            MPApp.Instance.Alert("No events to show".translate());
                        }
                        break;
                }
            }
            else
            {
                MPApp.Instance.Alert("No events to show".translate());
            }
            
        }


        // Writes the document's bytes to a temp folder under the personal folder, then asks
        // another app to display it through a content URI.
        public async Task OpenPdf(ValvaRex.Enums.CommonTypes.SharedFileInfo pdfDoc)
        {
            pdfDoc.Name = SanitizeFileName(pdfDoc.Name);
            // The extension is the text after the last dot: "report.v2.pdf" gives ".pdf".
            string extension = "." + pdfDoc.Name.Split('.', StringSplitOptions.None).LastOrDefault();
            string filename = pdfDoc.Name.TrimEnd(extension.ToCharArray());

            // create the directory if neeeded.
            Java.IO.File dir = new Java.IO.File(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ValvaRex-Temp-Files");
            if (!dir.Exists())
            {
                dir.Mkdirs();
            }
            
            await Task.Run(() => {
                // WriteAllBytes replaces an existing file with the same name, so reopening a
                // document overwrites the earlier copy; this path must match the one used for file
                // below.
                System.IO.File.WriteAllBytes(dir.Path + "/" + pdfDoc.Name, pdfDoc.ContentStream);
            });

            Java.IO.File file = new Java.IO.File(dir.Path, pdfDoc.Name);

            Intent intent = new Android.Content.Intent(Intent.ActionView);

            // GetUriForFile needs a FileProvider declared with the authority package name +
            // ".fileprovider" whose paths include this folder; the read-permission flag lets the
            // viewer open the URI.
            Android.Net.Uri path = FileProvider.GetUriForFile(this, ApplicationContext.PackageName + ".fileprovider", file);
            intent.SetDataAndType(path, pdfDoc.MimeType);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            StartActivity(intent);
        }

        // Replaces each of the eight listed characters with an underscore and keeps all others;
        // "a/b:c.pdf" becomes "a_b_c.pdf".
        private String SanitizeFileName(string dirtyFileName)
        {
            String fileName = dirtyFileName;

            char[] reservedChars = { '|', '?', '*', '<', '\\', ':', '>', '/' };

            foreach (char forbidden in reservedChars)
            {
                fileName = fileName.Replace(forbidden, '_');
            }

            return fileName;
        }

        // Hides the wait panel before passing the exception to the app-wide handler, so a failure
        // during a load does not leave input blocked.
        public void ManageException(Exception ex)
        {
            HideInfoPanel();
            MPApp.ManageException(ex);
        }

        // Releases the managed peer and then forces a garbage collection.
        protected void DisposeMe()
        {
            Dispose();
            GC.Collect();
        }

        // App state is unloaded before this form finishes.
        public void ExitApp()
        {
            MPApp.Instance.Unload();
            Finish();
        }
    }
}
