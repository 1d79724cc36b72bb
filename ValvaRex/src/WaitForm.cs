/*
 * Serves as the launcher screen: it creates the shared application object, asks for runtime
 * permissions, initializes the app and sends the user on to the next screen. OnCreate starts
 * services and sets the layout, then hands the launch intent to OnNewIntent, which keeps
 * notification and deep-link extras so they can be forwarded later. OnResume either reports denied
 * permissions, requests missing ones, or starts InitializeAndGoAhead once, and the permission
 * result callback fills the denied list that the next OnResume checks. Initialization then leads
 * to a local bypass after a crash, an automatic login whose status events update the label and
 * open center selection, or the login form.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Java.Util;
using Android.Util;
using Android;
using Android.Views;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Content.PM;
using Symbol.XamarinEMDK;
using TaltaTor.Core.Base.Exceptions;
using ValvaRex.Utils;
using System.Linq;
using ValvaRex.Base;
using Plugin.Iconize;
using Plugin.Iconize.Fonts;
using Microsoft.Azure.Mobile.Crashes;
using Microsoft.Azure.Mobile;
using ZXing.Mobile;
using TaltaTor.Core.Managers;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using System;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Plugin.CurrentActivity;

namespace ValvaRex
{
    /// <summary>
    /// Declared as the main launcher activity, so a launch from the home screen enters the app
    /// here.
    /// </summary>
    [Activity(Name = "com.ValvaRex.ValvaRex.WaitForm", Label = "ValvaRex", MainLauncher = true, ClearTaskOnLaunch = false)]
    public class WaitForm : AppForm
    {
        /// <summary>
        /// Guards OnResume against a second initialization, since OnResume also runs after each
        /// permission dialog closes.
        /// </summary>
        bool _IsInitializing;
        /// <summary>
        /// Set when the no-center dialog is shown; InitializeAndGoAhead then leaves finishing to
        /// that dialog's dismiss handler.
        /// </summary>
        bool _NoCenterInfoShown;
        const int _PermissionRequestCode = 0;

        ProgressBar _ProgressBar;
        TextView lblMessage;

        /// <summary>
        /// Filled only by OnRequestPermissionsResult with the permissions the user denied; a
        /// non-empty list makes OnResume show a blocking message.
        /// </summary>
        List<string> _PermissionsNotGranted = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            // The application object is created once per process, so a recreated activity reuses
            // the existing one, and App.Instance points at the same object.
            if (MPApp.Instance == null)
            {
                MPApp.Instance = new AndroidApplication(this);
                App.Instance = MPApp.Instance;
            }

            try
            {
                base.OnCreate(bundle);

                // If the base class has already ended this activity, the rest of the setup is
                // skipped.
                if (IsFinishing)
                    return;

                MobileCenter.Start("<mobile-center-app-secret>", typeof(Crashes));

                OneSignal.Current.StartInit("<onesignal-app-id>")
                    .EndInit();

                MobileBarcodeScanner.Initialize(Application);
                
                // The installed package's version code and name are copied onto the application
                // object.
                PackageInfo pInfo = PackageManager.GetPackageInfo(PackageName, 0);
                MPApp.Instance.VersionNumber = pInfo.VersionCode.ToString();
                MPApp.Instance.VersionName = pInfo.VersionName;
                
                SetContentView(Resource.Layout.wait_form_new);

                _ProgressBar = FindViewById<ProgressBar>(Resource.Id.wait_progress);
                lblMessage = FindViewById<TextView>(Resource.Id.wait_form_message);

                lblMessage.Text = string.Empty;

                // Initializes the push SDK again, this time so that notifications arriving while
                // the app is in the foreground show as an in-app alert.
                OneSignal.Current.StartInit("<onesignal-app-id>")
                    .InFocusDisplaying(OSInFocusDisplayOption.InAppAlert)
                    .EndInit();

                SupportActionBar.SetDisplayShowTitleEnabled(false);

                // Sends the launch intent through the same handler used for later intents, so
                // extras from a cold start are handled the same way as those from a re-delivered
                // intent.
                OnNewIntent(Intent);
            }
            catch (Exception e)
            {
                // When startup fails, a full wake lock is held while the exception is logged, and
                // the LogException callback releases it.
                using (var cpuLock = ((PowerManager)ApplicationContext.GetSystemService(Context.PowerService))
                        .NewWakeLock(WakeLockFlags.Full, "ValvaRexR1"))
                {
                    cpuLock.Acquire();
                    MPApp.LogException(e, this, () =>
                    {
                        cpuLock.Release();
                    });
                }
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            // Notification extras are kept only when additional_info is non-empty; otherwise any
            // bundle stored earlier stays in place.
            if (IntentUtility.ComesFromNotify(intent))
            {
                var extras = IntentUtility.ToBundle(intent, "title", "message", "notify_type", "additional_info");
                if (extras != null && extras.ContainsKey("additional_info") && !string.IsNullOrEmpty(extras.GetString("additional_info")))
                {
                    _notificationBundle = extras;
                }
            }

            // A deep link is kept only when it carries idfks; idCenter is requested along with it.
            if (IntentUtility.ComesFromEventDeepLink(intent))
            {
                var eventDeepLinkBundle = IntentUtility.ToBundle(intent, "idfks", "idCenter");
                if (eventDeepLinkBundle != null && eventDeepLinkBundle.ContainsKey("idfks"))
                {
                    _eventDeepLinkBundle = eventDeepLinkBundle;
                }
            }
        }

        protected override async void OnResume()
        {
            base.OnResume();

            // If the last request left permissions denied, they are listed and the dialog's button
            // finishes the activity, so the app cannot go further.
            if (_PermissionsNotGranted.Count() > 0)
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetMessage("In order to use this app, you must grant these permissions:" + System.Environment.NewLine + string.Join(System.Environment.NewLine, _PermissionsNotGranted))
                    .SetNeutralButton("Ok", (s, e) => { Finish(); })
                    .Show();
            }
            else
            {
                // RequestPermissions opens the system dialog, which pauses this activity, and
                // OnResume runs again when it closes. For example, if Camera is denied, the result
                // callback records it and the next OnResume shows the message instead of asking
                // again.
                var permissionsToAsk = GetPermissionsToAsk();
                if (permissionsToAsk.Count > 0)
                {
                    ActivityCompat.RequestPermissions(this, permissionsToAsk.ToArray(), _PermissionRequestCode);
                }
                else if (!_IsInitializing)
                {
                    // Set before the await so that a resume during initialization does not start a
                    // second run.
                    _IsInitializing = true;
                    await InitializeAndGoAhead();
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == _PermissionRequestCode)
            {
                // The denied list is replaced only when at least one permission was denied; a
                // result where everything was granted leaves it unchanged.
                if (grantResults.Cast<Android.Content.PM.Permission>().Any(p => p == Android.Content.PM.Permission.Denied))
                {
                    var results = new Dictionary<string, Android.Content.PM.Permission>();
                    // Each permission is paired with the result at the same index, and a repeated
                    // permission name would make Add throw.
                    for (int i = 0; i < permissions.Length; i++)
                    {
                        results.Add(permissions[i], grantResults[i]);
                    }
                    var permissionsNotGranted = new List<string>();
                    results.Where(r => r.Value == Android.Content.PM.Permission.Denied).Select(r => r.Key).ToList().ForEach((string p) => { permissionsNotGranted.Add(p); });
                    _PermissionsNotGranted = permissionsNotGranted;
                }
            }
            else
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }

        /// <summary>
        /// Checks six permissions in a fixed order and returns the ones still denied; an empty list
        /// means all of them are granted.
        /// </summary>
        List<string> GetPermissionsToAsk()
        {
            List<string> permissionsToAsk = new List<string>();

            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) == Android.Content.PM.Permission.Denied)
            {
                permissionsToAsk.Add(Android.Manifest.Permission.Camera);
            }
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) == Android.Content.PM.Permission.Denied)
            {
                permissionsToAsk.Add(Android.Manifest.Permission.AccessCoarseLocation);
            }
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Denied)
            {
                permissionsToAsk.Add(Android.Manifest.Permission.AccessFineLocation);
            }
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.CallPhone) == Android.Content.PM.Permission.Denied)
            {
                permissionsToAsk.Add(Android.Manifest.Permission.CallPhone);
            }
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadPhoneState) == Android.Content.PM.Permission.Denied)
            {
                permissionsToAsk.Add(Android.Manifest.Permission.ReadPhoneState);
            }
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) == Android.Content.PM.Permission.Denied)
            {
                permissionsToAsk.Add(Android.Manifest.Permission.WriteExternalStorage);
            }

            return permissionsToAsk;
        }
        
        private async Task InitializeAndGoAhead()
        {
            // A partial wake lock keeps the CPU running through initialization and login, and the
            // finally block releases it and clears the label on every path.
            var cpuLock = ((PowerManager)ApplicationContext.GetSystemService(Context.PowerService))
             .NewWakeLock(WakeLockFlags.Partial, "WaitFormInit");
            try
            {
                cpuLock.Acquire();

                // Registers the Ionicons font module with the icon library.
                Iconize.With(new IoniconsModule());



                try
                {
                    lblMessage.Text = Resources.GetText(Resource.String.loggin);
                    await InstanceInitialize();
                }
                catch (InitializationException ie)
                {
                    // An initialization failure is reported and shown for four seconds before the
                    // activity finishes; IsFinishing then skips the routing below.
                    ManageException(ie);
                    await Task.Delay(TimeSpan.FromSeconds(4));
                    Finish();
                }

                if (!IsFinishing)
                {
                    // A stored on-crash flag takes priority and is cleared first, so one flag
                    // leads to a single local bypass built from the stored user name and token.
                    if (SharedPreferencesUtil.GetOnCrash(this))
                    {
                        SharedPreferencesUtil.StoreOnCrash(this, false);
                        ByPassLogin();
                    }
                    else if (SharedPreferencesUtil.GetLoggedIn(this))
                    {
                        // LoginAsync reports its progress through LoginStatusChanged, and the move
                        // to the next screen happens in that handler rather than after the await.
                        var loginManager = new LoginManager(App.Instance.Db, App.Instance.Synchronizer, App.Instance.Device, App.Instance.Config, App.Instance.DatabaseSettings, App.Instance.Lang);
                        loginManager.LoginStatusChanged += LoginManager_LoginStatusChanged;
                        await loginManager.LoginAsync(App.Instance.DatabaseSettings.LastUserName, App.Instance.DatabaseSettings.Token, true);
                    }
                    else
                    {
                        GotoLogin();
                    }
                    // Finishes this screen whichever way was taken, so Back does not return here,
                    // unless the no-center info is shown; that dialog finishes it when dismissed.
                    if (!_NoCenterInfoShown)
                        Finish();
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged silently and reported, then after four seconds the
                // logged-in state is cleared and the last center is set to long.MinValue, which
                // the later check for a value above 0 treats as no center, before the login form
                // opens.
                App.Instance.Logger.Write(ex.Message + " " + ex.StackTrace, LogType.Default, LogLevel.Silent);
                ManageException(ex);
                await Task.Delay(TimeSpan.FromSeconds(4));
                
                SharedPreferencesUtil.StoreLoggedIn(this, false);
                SharedPreferencesUtil.StoreLastLoggedCenter(this, long.MinValue);
                GotoLogin();
                Finish();
            }
            finally
            {
                lblMessage.Text = string.Empty;
                cpuLock.Release();
            }
        }

        private async Task InstanceInitialize()
        {
            await MPApp.Instance.Initialize();
        }

        private void ByPassLogin()
        {
            try
            {
                App.Instance.Synchronizer.AuthenticateLocal(MPApp.Instance.DatabaseSettings.LastUserName, MPApp.Instance.DatabaseSettings.Token);
                // Records a local login time and marks the session as logged in before going on to
                // center selection.
                App.Instance.DatabaseSettings.LastLoginTime = DateTime.Now;
                SharedPreferencesUtil.StoreLoggedIn(this, true);
                TryGoToCenterSelectionMenu();
            }
            catch (Exception ex)
            {
                // A failed local authentication is reported and the login screen is opened; the
                // activity is still finished by the caller.
                MPApp.ManageException(ex, this);
                GotoLogin();
            }
        }

        /// <summary>
        /// With at least one center, opens center selection and forwards notification and deep-link
        /// extras, plus the last center when it is positive. For example, a stored center of 12 is
        /// sent as PresetCenter, while long.MinValue after a failed start is not.
        /// </summary>
        void TryGoToCenterSelectionMenu()
        {
            int noCenters = App.Instance.AuthenticatedUser.Centers.Count;
            if (noCenters > 0)
            {
                var startIntent = new Intent(this, typeof(ActivityCenterSelection));
                startIntent.PutExtra("FromActivity", "Login");
                // ClearTop removes any activities above an existing center selection instance in
                // the task, so that instance comes to the front instead of another being stacked
                // on top.
                startIntent.AddFlags(ActivityFlags.ClearTop);
                startIntent.PutExtra("AutomaticTransition", true);
                if (NotificationBundle != null)
                {
                    startIntent.PutExtra("isNotify", true);
                    startIntent.PutExtras(NotificationBundle);
                }
                if (EventDeepLinkBundle != null)
                {
                    startIntent.PutExtra("isEventDeepLink", true);
                    startIntent.PutExtras(EventDeepLinkBundle);
                }
                if (SharedPreferencesUtil.GetLastLoggedCenter(this) > 0)
                {
                    startIntent.PutExtra("PresetCenter", SharedPreferencesUtil.GetLastLoggedCenter(this));
                }
                StartActivity(startIntent);
                Finish();
            }
            else if (noCenters < 1)
            {
                // Set before the dialog is posted so the caller skips its own Finish and the
                // activity stays open until the dialog is dismissed.
                _NoCenterInfoShown = true;
                // Posted to the UI thread because this path can also be reached from a login
                // status event.
                RunOnUiThread(() =>
                {
                    var DialogInfoBox = new AlertDialog.Builder(this);
                    AlertDialog ADInfoBox = DialogInfoBox.Create();
                    ADInfoBox.SetTitle("Info");
                    string message = MPApp.Lang.GetTranslation("No Center Available");
                    ADInfoBox.SetMessage(message);
                    ADInfoBox.DismissEvent += (s, e) => { Finish(); };
                    ADInfoBox.Show();
                });
            }
        }

        /// <summary>
        /// The login form is started with AutomaticTransition set to false, unlike center
        /// selection; the caller finishes this activity.
        /// </summary>
        private void GotoLogin()
        {
            var startIntent = new Intent(this, typeof(LoginForm));
            startIntent.PutExtra("AutomaticTransition", false);
            if (NotificationBundle != null)
            {
                startIntent.PutExtra("isNotify", true);
                startIntent.PutExtras(NotificationBundle);
            }
            if (EventDeepLinkBundle != null)
            {
                startIntent.PutExtra("isEventDeepLink", true);
                startIntent.PutExtras(EventDeepLinkBundle);
            }

            StartActivity(startIntent);
        }

        /// <summary>
        /// Status events may arrive off the UI thread, so label updates are posted with
        /// RunOnUiThread.
        /// </summary>
        private void LoginManager_LoginStatusChanged(object sender, LoginStatusEventArgs e)
        {
            if(e.status == LoginStatusEventArgs.Status.PreLogin)
            {
                RunOnUiThread(() =>
                {
                    lblMessage.Text = Resources.GetText(Resource.String.loggin);
                });
            }

            if (e.status == LoginStatusEventArgs.Status.Synchronization)
            {
                RunOnUiThread(() =>
                {
                    lblMessage.Text = Resources.GetText(Resource.String.sinc);
                });
            }

            if (e.status == LoginStatusEventArgs.Status.LoginFinished)
            {
                SharedPreferencesUtil.StoreLoggedIn(this, true);
                // After a repeat login, post-login clearing runs only when the last clear is
                // earlier than both the last sync and today's UTC date. For example, a clear made
                // yesterday with a sync today runs it, while a clear made earlier today does not.
                if (!e.IsFirstLogin)
                {
                    DateTime lastClear = App.Instance.DatabaseSettings.LastPostLoginClear;
                    if (lastClear < App.Instance.DatabaseSettings.LastSync)
                    {
                        if (lastClear < DateTime.UtcNow.Date)
                        {
                            LoginHelper.PostLoginClear();
                        }
                    }
                }
                TryGoToCenterSelectionMenu();
            }
        }
    }
}
