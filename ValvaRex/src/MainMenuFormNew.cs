/*
 * Serves as the abstract base for the app's main screens: it builds the shared toolbar and top
 * buttons, runs automatic and manual synchronization, and routes menu, barcode, search and PDF
 * actions to virtual callbacks that subclasses override. Two timers from the app-wide TimerManager
 * share state with the activity lifecycle. AppIdle flags the user as idle after a quiet period,
 * and AutoSync polls whether a sync is due, then syncs silently when idle or asks first otherwise.
 * Synchronizer status events feed the Status property, which StartSynchronization reads after each
 * sync to choose between an authorization check and an error dialog. Subclasses call SyncOnResume
 * and DownloadPdfOnResume to act on intent extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using ValvaRex.Base;
using ValvaRex.Utils;
using ValvaRex.Controls;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Support.V4.App;
using Refractored.Controls;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.Xml.AdditionalData;
using ValvaRex.Adapters;
using ValvaRex.Core.WebApiClient;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Utils;
using ValvaRex.Enums.CommonTypes;
using ValvaRex.Enums.Settings.CustomSettings;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ZXing.Mobile;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Timers;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Pdf;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Enums.Model.PaymentProfile;

namespace ValvaRex
{
    /// <summary>
    /// The empty Label leaves the manifest entry untitled. ClearTaskOnLaunch makes Android remove
    /// the activities above the task root when the user relaunches the app from the launcher.
    /// </summary>
    [Activity(Label = "", ClearTaskOnLaunch = true)]
    public abstract class MainMenuFormNew : AppForm, TaltaTor.Core.Interfaces.ISynchronizable
    {
        /// <summary>
        /// Android's built-in id for the action bar home item. It is a constant, so it can serve as
        /// a case label in OnOptionsItemSelected, where tapping it opens the not-synchronized
        /// dialog.
        /// </summary>
        private const int _HomeButtonId = global::Android.Resource.Id.Home;

        /// <summary>
        /// Holds the FromActivity extra read in OnCreate, or "altro" when the launching intent
        /// carries none.
        /// </summary>
        private string previous_activity = "";

        /// <summary>
        /// Created in OnCreate and reused by every BarcodeScan call. It is also passed as the
        /// sender to OnBarcodeScan, so subclass callbacks receive the scanner rather than the
        /// activity as sender.
        /// </summary>
        MobileBarcodeScanner scanner;

        /// <summary>
        /// The child that SetView most recently placed into mainView. Comparing against it turns a
        /// repeated SetView call with the same view into a no-op.
        /// </summary>
        private View currentView;
        /// <summary>
        /// Count cached by SetNotSynchronizedInstanceBadge on the UI thread.
        /// OpenNotSynchronizedInstancesDialog opens only when this is above zero, so it stays 0
        /// until a badge refresh has run.
        /// </summary>
        private int _NotSynchronizedInstances;
        /// <summary>
        /// Becomes true when setIdleTick fires with no input since the last restart of AppIdle.
        /// OnUserInteraction and declining the sync prompt reset it. When it is true, autoSyncTick
        /// syncs without asking.
        /// </summary>
        private bool isAppIdle;
        /// <summary>
        /// Time the sync confirmation was last posted. It starts at DateTime.MinValue, so the first
        /// due check can ask at once, and later prompts are spaced at least SyncFreqMins apart.
        /// </summary>
        private DateTime last_sync_question_time;
        /// <summary>
        /// Set by the first back press on the root screen. It is cleared after 3 seconds or by the
        /// second press, and a second press while it is set exits the app.
        /// </summary>
        private bool bTapForExit;

        /// <summary>
        /// Does no setup: Android creates the concrete subclasses, and all initialization happens
        /// in OnCreate.
        /// </summary>
        protected MainMenuFormNew()
        {
        }

        /// <summary>
        /// Timer callback that runs every 5 seconds while AutoSync is started. It may run off the
        /// UI thread, so dialogs and toasts go through RunOnUiThread. Once a sync is due the timer
        /// is stopped, and the branches below restart it after a successful sync, after a declined
        /// prompt, or when no prompt can be shown.
        /// </summary>
        private async void autoSyncTick(Object state)
        {
            try
            {
                // With SyncFreqMins = 30, a sync is due once more than 1800 seconds have passed
                // since LastSyncLocalTime. If SyncFreqMins is null, the lifted multiplication
                // yields null and the comparison is false, so nothing is ever due.
                bool shouldSync = (DateTime.Now - App.Instance.DatabaseSettings.LastSyncLocalTime).TotalSeconds > (SyncFreqMins * 60) && SyncFreqMins != null;
                // Applies the same interval to the last prompt time. After a prompt has been
                // posted, the user isn't asked again for another SyncFreqMins minutes.
                bool canAsk = (DateTime.Now - last_sync_question_time).TotalSeconds > (SyncFreqMins * 60) && SyncFreqMins != null;
                // No sync may already be running. When SyncOnlyInWiFi is set the device must also
                // be on Wi-Fi; otherwise any connection is accepted through the IsOnline check
                // below.
                bool noneActiveSync = !App.Instance.Synchronizer.IsWorking && (!SyncOnlyInWiFi || App.Instance.ConnectionManager.IsWiFiConnected);
                if (shouldSync && noneActiveSync && App.Instance.ConnectionManager.IsOnline)
                {
                    // Stopping AutoSync here keeps later ticks from re-entering while the prompt
                    // or the sync is still pending.
                    App.Instance.TimerManager.stopTimer(TimerKeys.AutoSync);
                    // The {0} placeholder is filled with SyncFreqMins when the confirm dialog is
                    // built; the text is used only on the non-idle path.
                    string msg = MPApp.Lang.GetTranslation("Your device data maybe outdated ({0} mins elapsed from last synchronization). Do you want to synchronize now?");
                    // An idle user gets a silent sync. It passes showSyncErrors = false, so
                    // StartSynchronization never opens the error dialog for someone who isn't
                    // looking at the screen.
                    if (isAppIdle && canAsk)
                    {
                        try
                        {
                            // The wait panel is hidden in finally even if the sync throws. The
                            // exception then reaches the outer catch and appears as a toast, and
                            // AutoSync is not restarted on that path.
                            ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                            await StartSynchronization(false, false);
                            App.Instance.TimerManager.startTimer(TimerKeys.AutoSync);
                        }
                        finally
                        {
                            HideInfoPanel();
                        }
                    }
                    else if (canAsk)
                    {
                        // When IsUiBlocked is set, no dialog is opened and only the timer resumes,
                        // so the question is retried on a later tick.
                        if (!this.IsUiBlocked)
                        {
                            // The confirm dialog is posted to the main activity's UI thread
                            // because this tick may not run there.
                            MPApp.Instance.mainActivity.RunOnUiThread(() =>
                            {
                                // The positive handler runs a normal sync through the one-argument
                                // overload, which shows errors. The negative handler treats
                                // declining as user activity.
                                MPApp.Instance.OpenConfirm(MPApp.Lang.GetTranslation("Synchronization"), string.Format(msg, (int)SyncFreqMins), async (s, e) =>
                                {
                                    try
                                    {
                                        ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                                        await StartSynchronization(false);
                                        App.Instance.TimerManager.startTimer(TimerKeys.AutoSync);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Exceptions from the awaited sync are moved to the main
                                        // activity's UI thread before ManageException displays
                                        // them.
                                        MPApp.Instance.mainActivity.RunOnUiThread(() =>
                                        {
                                            MPApp.Instance.mainActivity.ManageException(ex);
                                        });
                                    }
                                    finally
                                    {
                                        HideInfoPanel();
                                    }
                                }, (s, e) =>
                                {
                                    // Declining clears idleness and restarts the AppIdle
                                    // countdown. AutoSync resumes, and the question can return
                                    // once canAsk allows it.
                                    this.isAppIdle = false;
                                    App.Instance.TimerManager.startTimer(TimerKeys.AppIdle);
                                    App.Instance.TimerManager.startTimer(TimerKeys.AutoSync);
                                });
                            });
                            // Set as soon as the dialog is posted, not when it is answered, so the
                            // canAsk interval counts from when the prompt was queued.
                            last_sync_question_time = DateTime.Now;

                        }
                        else
                        {
                            App.Instance.TimerManager.startTimer(TimerKeys.AutoSync);
                        }
                    }
                    else
                    {
                        App.Instance.TimerManager.startTimer(TimerKeys.AutoSync);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in the tick, including one thrown by the silent idle-path sync, is
                // shown as a short toast rather than a dialog.
                MPApp.Instance.mainActivity.RunOnUiThread(() =>
                {
                    Toast.MakeText(MPApp.Instance.mainActivity, App.Instance.Lang.GetTranslation("Cannot synchronize:") + " " + e.Message, ToastLength.Short).Show();
                });
            }
        }


        /// <summary>
        /// Runs once the AppIdle interval passes with no user interaction; it stops itself so
        /// idleness is flagged only once until OnUserInteraction restarts the timer.
        /// </summary>
        private void setIdleTick(Object state)
        {
            this.isAppIdle = true;
            App.Instance.TimerManager.stopTimer(TimerKeys.AppIdle);
        }

        /// <summary>
        /// Setup runs in two guarded phases. The first loads sync settings, registers the timers
        /// and hooks the toolbar icon; if it fails, the user is sent to WaitForm and this activity
        /// finishes. The second inflates the layout and wires the top buttons, reporting errors
        /// through ManageException.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // If the base class has already decided to finish this activity, nothing else is
                // set up and no wait panel is shown.
                if (this.IsFinishing)
                    return;
                
                // The panel shown here is hidden by the second phase's finally, which also runs
                // when the first phase fails.
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                // Settings are loaded before the timers are added because autoSyncTick reads them
                // on its first tick. OnResume reloads them each time the screen returns.
                this.SyncFreqMins = ((ISyncSettingsProvider)App.Instance.CustomSettingsProvider).SyncSettings.SyncFreqMins;
                this.SyncOnlyInWiFi = ((ISyncSettingsProvider)App.Instance.CustomSettingsProvider).SyncSettings.SyncOnlyInWiFi;
                // The 5-second AutoSync tick only checks whether a sync is due; the real interval
                // comes from SyncFreqMins. AppIdle marks the app idle after 20 seconds with no
                // input.
                App.Instance.TimerManager.addTimer(TimerKeys.AutoSync, TimeSpan.FromSeconds(5), autoSyncTick);
                App.Instance.TimerManager.addTimer(TimerKeys.AppIdle, TimeSpan.FromSeconds(20), setIdleTick);

                // Enables the action bar home item. OnOptionsItemSelected maps a tap on it to the
                // not-synchronized dialog.
                SupportActionBar.SetHomeButtonEnabled(true);

                // Intercept home image click
                try
                {
                    var toolBar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
                    // The toolbar's first child is cast to ImageView and given a click handler for
                    // the same dialog. If the lookup or the cast fails, the empty catch skips the
                    // hook silently.
                    var toolBarTITLE = ((Android.Widget.ImageView)(((ViewGroup)toolBar).GetChildAt(0)));
                    toolBarTITLE.Click += (sender, e) =>
                    {
                        OpenNotSynchronizedInstancesDialog();
                    };
                }
                catch (Exception e)
                {
                }
            }
            catch (Exception e)
            {
                // After a first-phase failure, WaitForm is started and Finish is called, but the
                // second phase below still runs within this same OnCreate call.
                var view = new Intent(this, typeof(WaitForm));
                this.StartActivity(view);
                this.Finish();
            }

            try
            {

                // The layout must be set before the top buttons are looked up here, and before
                // SetView or SetVisibility search for their views.
                SetContentView(Resource.Layout.MainMenuNew);

                previous_activity = this.Intent.GetStringExtra("FromActivity") ?? "altro";
                List<ImageView> imageViews = new List<ImageView>();
                
                // imgCalendar opens the agenda and imgDox the documents list. SetVisibility later
                // enables or disables both from the settings and the payment profile.
                var btnSearch = FindViewById<ImageView>(Resource.Id.imgCalendar);
                btnSearch.Click += new EventHandler(this.ToolBarAgenda);

                var btnBarcode = FindViewById<ImageView>(Resource.Id.imgDox);
                btnBarcode.Click += new EventHandler(this.ToolBarDocuments);

                scanner = new MobileBarcodeScanner();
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

        protected override void OnStart()
        {
            base.OnStart();
            // Removing the handler before adding it leaves exactly one subscription even if
            // OnStart runs again without an OnStop in between, so each status change is handled
            // once.
            App.Instance.Synchronizer.StatusChanged -= Synchronyzer_UpdateStatus;
            App.Instance.Synchronizer.StatusChanged += Synchronyzer_UpdateStatus;
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Unsubscribing on stop keeps the app-wide Synchronizer from calling into this
            // activity, or holding a reference to it, while it is not visible.
            App.Instance.Synchronizer.StatusChanged -= Synchronyzer_UpdateStatus;
        }

        /// <summary>
        /// Each time the screen returns, it checks authorization, refreshes Status and the button
        /// states, reloads the sync settings and restarts both timers that OnPause stopped.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // An unauthorized user gets a non-cancelable dialog that leads to center
                // selection. The rest of OnResume still runs behind it.
                if (!this.CheckActivityAuthorization())
                {
                    RedirectUnAuthorizedActivity();
                }

                // Called directly because status events that fired while the activity was stopped
                // and unsubscribed were missed.
                Synchronyzer_UpdateStatus();
                SetVisibility();
                this.SyncFreqMins = ((ISyncSettingsProvider)App.Instance.CustomSettingsProvider).SyncSettings.SyncFreqMins;
                this.SyncOnlyInWiFi = ((ISyncSettingsProvider)App.Instance.CustomSettingsProvider).SyncSettings.SyncOnlyInWiFi;
                App.Instance.TimerManager.addTimer(TimerKeys.AutoSync, TimeSpan.FromSeconds(5), this.autoSyncTick);

                App.Instance.TimerManager.startTimer(TimerKeys.AutoSync);
                App.Instance.TimerManager.startTimer(TimerKeys.AppIdle);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Both timers stop while the screen is paused, so a hidden activity neither prompts
            // for sync nor flags idleness. OnResume starts them again.
            App.Instance.TimerManager.stopTimer(TimerKeys.AutoSync);
            App.Instance.TimerManager.stopTimer(TimerKeys.AppIdle);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replacing Intent lets SyncOnResume and DownloadPdfOnResume read the extras of the
            // newest launch rather than those that created the activity.
            this.Intent = intent;
        }

        /// <summary>
        /// Every touch or key clears the idle flag and restarts the AppIdle countdown, so idleness
        /// needs 20 seconds without input. Errors are swallowed so that a timer problem never
        /// interrupts input handling.
        /// </summary>
        public override void OnUserInteraction()
        {
            try
            {
                base.OnUserInteraction();
                this.isAppIdle = false;
                App.Instance.TimerManager.startTimer(TimerKeys.AppIdle);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Forwards only the customer-search result. Because this method is async void, exceptions
        /// from the awaited callback have no caller to reach, so they are caught and reported here.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                // ACT_DOCS_SEARCH is the request code ToolBarSearchCustomer uses; the two must match.
                if (requestCode == RequestCodeEnum.ACT_DOCS_SEARCH)
                {
                    OnActivityResultEventArgs ev = new OnActivityResultEventArgs(requestCode, resultCode, data);
                    await OnSearchCustomerCallback(this, ev);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        #region "Barra superiore"
        /// <summary>
        /// Asks for confirmation, then opens ActivityCenterSelection with ClearTop, so an existing
        /// instance of it in the task comes forward and the activities above it are removed. The
        /// menu offers this only to users with more than one center.
        /// </summary>
        protected void ShowCenterSelectorDialog()
        {
            var alert = new AlertDialog.Builder(this);
            var alertDialog = alert.Create();

            alertDialog.SetTitle("Info");
            var question = "Do you want to change center?";
            alertDialog.SetMessage(MPApp.Lang.GetTranslation(question));

            alertDialog.SetButton(MPApp.Lang.GetTranslation("Yes"), (s, ev) =>
            {
                try
                {
                    var intent = new Intent(this, typeof(ActivityCenterSelection));
                    intent.PutExtra("FromActivity", "altro");
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);

                }
                catch (Exception e)
                {
                    ManageException(e);
                }
            });

            alertDialog.SetButton2(MPApp.Lang.GetTranslation("No"), (s, ev) =>
            {
                alertDialog.Cancel();
            });

            alertDialog.Show();
        }

        /// <summary>
        /// Replaces the current child of mainView with v and then re-runs activity translation, so
        /// the texts of the newly added view are localized too.
        /// </summary>
        protected void SetView(View v)
        {
            if (this.currentView != v)
            {
                var MainView = FindViewById<LinearLayout>(Resource.Id.mainView);
                MainView.RemoveView(this.currentView);
                MainView.AddView(v);
                this.currentView = v;
                MPApp.Lang.TranslateActivity(this);
            }
        }

        /// <summary>
        /// Opens the search dialog. Its selection goes to OnSearchCallback, which stays empty
        /// unless a subclass overrides it.
        /// </summary>
        private void ToolBarSearchModel(object sender, EventArgs e)
        {
            try
            {
                SearchFormNew searchForm = new SearchFormNew(MPApp.Lang.GetTranslation("Search"), OnSearchCallback, null);
                searchForm.Show();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the customer list with its search shown, under request code ACT_DOCS_SEARCH.
        /// OnActivityResult routes that result to OnSearchCustomerCallback.
        /// </summary>
        private void ToolBarSearchCustomer(object sender, EventArgs e)
        {
            try
            {
                var intent = new Intent(this, typeof(ActivityCustomers));
                intent.PutExtra("MostraRicerca", true);
                StartActivityForResult(intent, RequestCodeEnum.ACT_DOCS_SEARCH);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void ToolBarAgenda(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when this already is an agenda screen. Otherwise the agenda
                // activity is chosen by the device's grouping mode: by date, by object, or with no
                // grouping.
                if ((!(this is AbstractActivityAgenda)) && (!(this is ActivityObjectGroups)))
                {
                    Intent intent = null;
                    var AgendaGroupingMode = ((TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider)TaltaTor.Core.Base.App.Instance.CustomSettingsProvider).DeviceAgendaSettings.GroupingMode;
                    if (AgendaGroupingMode == ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues.AgendaGroupingMode.DateGrouping)
                    {
                        intent = new Intent(this, typeof(ActivityAgenda));
                    }
                    else if (AgendaGroupingMode == ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues.AgendaGroupingMode.ObjectGrouping)
                    {
                        intent = new Intent(this, typeof(ActivityObjectGroups));
                    }
                    else if (AgendaGroupingMode == ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues.AgendaGroupingMode.NoGrouping)
                    {
                        intent = new Intent(this, typeof(ActivityNoGroupingAgenda));
                    }
                    StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Menu entry for scanning. BarcodeScan catches its own errors after the scan starts; this
        /// catch covers anything thrown before its first await.
        /// </summary>
        private void ToolBarBarcode(object sender, EventArgs e)
        {
            try
            {
                this.BarcodeScan();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the documents list without its search panel, unless this screen already is
        /// ActivityDocuments or a subclass of it.
        /// </summary>
        private void ToolBarDocuments(object sender, EventArgs e)
        {
            try
            {
                if (!(this is ActivityDocuments))
                {
                    var intent = new Intent(this, typeof(ActivityDocuments));
                    intent.PutExtra("MostraRicerca", false);
                    StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Forwards the clean action to OnCleanCallback, which does nothing unless a subclass
        /// overrides it.
        /// </summary>
        private void ToolBarClean(object sender, EventArgs e)
        {
            try
            {
                this.OnCleanCallback(sender, e);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }
        #endregion

        #region "Helpers"

        /// <summary>
        /// Runs a native ZXing scan with the default overlay and passes the wrapped result to
        /// HandleScanResult. As an async void method, its own catch is the only place scan failures
        /// are reported.
        /// </summary>
        public async void BarcodeScan()
        {
            scanner.UseCustomOverlay = false;

            scanner.TopText = "Hold the camera up to the barcode\nAbout 6 inches away";
            scanner.BottomText = "Wait for the barcode to automatically scan!";

            try
            {
                // TryHarder makes the decoder spend more effort to find a code. With Code 39
                // extended mode off, Code 39 symbols are read without the extended character
                // mapping.
                var opts = new MobileBarcodeScanningOptions()
                {
                    UseCode39ExtendedMode = false,                    
                    UseNativeScanning = true,
                    TryHarder = true
                };

                // Scan returns null when the user cancels; the result wrapper and HandleScanResult
                // are expected to handle that. Any scanner exception is reported below.
                var result = await scanner.Scan(opts);

                ValvaRexZXingResult answer = new ValvaRexZXingResult(result);
                this.HandleScanResult(answer);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Accepts a non-empty barcode only when its check digit validates, then raises
        /// OnBarcodeScan with the text and the format name. A bad check digit shows the wrapper's
        /// own message. A null or empty result is dropped without any feedback.
        /// </summary>
        private void HandleScanResult(ValvaRexZXingResult result)
        {
            if (result != null && !string.IsNullOrEmpty(result.Barcode))
            {
                if (result.HasValidCheckdigit)
                {
                    BarcodeScannerEventArgs e = new BarcodeScannerEventArgs(result.Barcode, result.Result.BarcodeFormat.ToString(), string.Empty, true);
                    OnBarcodeScan(scanner, e);
                }
                else
                {
                    //if checkNum is invalid
                    result.BarCodeInvalidMessage();
                }
            }
        }

        /// <summary>
        /// The message depends on whether the user still has any center, but both cases lead to
        /// center selection with Redirect set. The dialog can't be canceled, and its button
        /// disables itself on the first tap so the redirect starts only once.
        /// </summary>
        protected void RedirectUnAuthorizedActivity()
        {
            int centerNum = MPApp.Instance.AuthenticatedUser.Centers.Count;

            string msg = "";
            if (centerNum > 0)
            {
                //messages
                msg = MPApp.Lang.GetTranslation("No grants on current center. Redirect to center/centers available.");
            }
            else
            {
                msg = MPApp.Lang.GetTranslation("No Center Available");

            }

            var builder = new AlertDialog.Builder(this);
            var alertDialog = builder.Create();
            alertDialog.SetTitle("Info");
            alertDialog.SetMessage(msg);
            alertDialog.SetCancelable(false);
            alertDialog.SetButton((int)DialogButtonType.Positive, MPApp.Lang.GetTranslation("OK"), (s, ev) =>
            {
                alertDialog.GetButton((int)DialogButtonType.Positive).Enabled = false;
                var intent = new Intent(this, typeof(ActivityCenterSelection));
                intent.PutExtra("Redirect", "true");
                intent.PutExtra("FromActivity", "altro");
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
            });

            alertDialog.Show();
        }

        /// <summary>
        /// Builds a fresh AuthenticationManager and checks the current user with it. The if/return
        /// pair is the same as returning that result directly.
        /// </summary>
        protected bool CheckActivityAuthorization()
        {
            //Authenticated user manager
            TaltaTor.Core.Authentication.AuthenticationManager authenticationManager = new TaltaTor.Core.Authentication.AuthenticationManager();

            if (authenticationManager.CheckAutentication(MPApp.Instance.AuthenticatedUser))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region "ISynchronizable Implementation"
        /// <summary>
        /// Part of ISynchronizable; assigning the current value again does nothing.
        /// Synchronyzer_UpdateStatus and StartSynchronization write it, and StartSynchronization
        /// reads it after a sync to decide what comes next.
        /// </summary>
        public TaltaTor.Core.Sync.EnumStatus Status
        {
            get { return this.m_status; }
            set
            {
                if (this.m_status == value)
                    return;

                this.m_status = value;
            }
        }

        /// <summary>
        /// Maps synchronizer state to Status: ConnSearch while a sync is working, ConnTrue when the
        /// last run left no exception, and ConnFalse otherwise. It serves both as the StatusChanged
        /// handler and as a direct refresh from OnResume.
        /// </summary>
        private void Synchronyzer_UpdateStatus()
        {
            if (App.Instance.Synchronizer.IsWorking)
                this.Status = EnumStatus.ConnSearch;
            else if (App.Instance.Synchronizer.LastException == null)
                this.Status = EnumStatus.ConnTrue;
            else
                this.Status = EnumStatus.ConnFalse;
        }
        #endregion


        /// <summary>
        /// Backing field for Status. It holds the enum's default value until OnResume or a
        /// StatusChanged event sets it.
        /// </summary>
        private EnumStatus m_status;

        /// <summary>
        /// Back-to-exit applies only when this screen is on top of a two-activity task and the user
        /// has fewer than two centers; otherwise back behaves normally. For example, the first
        /// press sets bTapForExit and shows a toast. A second press within 3 seconds exits; after
        /// that, the flag is cleared again.
        /// </summary>
        public override void OnBackPressed()
        {
            var actMgr = (ActivityManager)this.GetSystemService(Context.ActivityService);
            // At most 10 running tasks are fetched, and index 0 is the foreground one. Comparing
            // its top activity's class name with this class's Java name confirms that this screen
            // is on top.
            var tasks = actMgr.GetRunningTasks(10).ToList();
            if (tasks[0].NumActivities == 2 && tasks[0].TopActivity.ClassName.Equals(this.Class.Name) && App.Instance.AuthenticatedUser.Centers.Count < 2)
            {
                if (this.bTapForExit)
                {
                    this.bTapForExit = false;
                    this.ExitApp();
                }
                else
                {
                    this.bTapForExit = true;
                    // A background task clears the flag after 3 seconds, so the UI thread is never
                    // blocked while the window is open.
                    Task.Run(() => {
                        Thread.Sleep(3000);
                        this.bTapForExit = false;
                    });
                    Toast.MakeText(this, App.Instance.Lang.GetTranslation("Press back again to exit"), ToastLength.Short).Show();
                }

            }
            else
            {
                base.OnBackPressed();
            }
        }

        #region "Menu"

        /// <summary>
        /// Inflates the shared toolbar menu and localizes its titles. The switch-center item shows
        /// the current center's description, and both additional-data items are hidden.
        /// OnPrepareOptionsMenu decides whether the file items are visible.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            try
            {
                this.MenuInflater.Inflate(Resource.Menu.toolbar, menu);

                menu.FindItem(Resource.Id.miSwitchCenter).SetTitle(App.Instance.AuthenticatedUser.CurrentCenter.DsCenterDescription);

                menu.FindItem(Resource.Id.miRefresh).SetTitle(StringExtensions.translate("Update data"));
                menu.FindItem(Resource.Id.miCenterAdditionalData).SetVisible(false);
                menu.FindItem(Resource.Id.miCenterFiles).SetTitle(App.Instance.Lang.GetTranslation("Center files"));
                menu.FindItem(Resource.Id.miUserAdditionalData).SetVisible(false);
                menu.FindItem(Resource.Id.miUserFiles).SetTitle(App.Instance.Lang.GetTranslation("User files"));
                menu.FindItem(Resource.Id.miLogout).SetTitle(App.Instance.Lang.GetTranslation("Logout"));
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            try
            {
                // The Attachable feature rule from the payment profile gates both file items. When
                // the profile has no such rule, the feature counts as enabled.
                var featureProfileRule = App.Instance.AuthenticatedUser.PaymentProfileRules.ApplicationFeatures.Where(af => af.Feature == ApplicationFeatures.Attachable).FirstOrDefault();
                bool enabled = true;
                if (featureProfileRule != null)
                {
                    enabled = featureProfileRule.Enabled;
                }


                // Each file item needs its own document-visibility setting and the Attachable
                // feature. For example, ShowCenterFiles true with Attachable disabled hides Center
                // files.
                if (((IDocumentsVisibilitySettingsProvider)App.Instance.CustomSettingsProvider).DocumentsVisibility.ShowCenterFiles && enabled)
                {
                    menu.FindItem(Resource.Id.miCenterFiles).SetVisible(true);
                }
                else
                {
                    menu.FindItem(Resource.Id.miCenterFiles).SetVisible(false);
                }

                if (((IDocumentsVisibilitySettingsProvider)App.Instance.CustomSettingsProvider).DocumentsVisibility.ShowUserFiles && enabled)
                {
                    menu.FindItem(Resource.Id.miUserFiles).SetVisible(true);
                }
                else
                {
                    menu.FindItem(Resource.Id.miUserFiles).SetVisible(false);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }

            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Lists the per-model counts of unsynchronized instances, with an Update data button that
        /// runs a normal sync with errors shown. Nothing opens while the cached count is zero.
        /// </summary>
        private void OpenNotSynchronizedInstancesDialog()
        {
            if (_NotSynchronizedInstances > 0)
            {
                var modelDesc = TaltaTor.Core.Business.Instance.GetNumberOfInstancesNotSynchedGroupedForModel();
                var builder = new AlertDialog.Builder(this);
                builder.SetAdapter(new NotSynchronizedInstancesAdapter(modelDesc, this), (s, e) => { }) // side effect is needed to set the adapter, otherwise the list is not shown
                 .SetTitle(TaltaTor.Core.Utils.Strings.StringExtensions.translate("Not synchronized documents"))
                 .SetCancelable(true)
                 .SetNeutralButton(TaltaTor.Core.Utils.Strings.StringExtensions.translate("Update data"), async (s, e) =>
                 {
                     try
                     {
                         ShowInfoPanelWait(TaltaTor.Core.Utils.Strings.StringExtensions.translate("Please wait loading data"));
                         // The button's async lambda catches its own errors because nothing awaits
                         // it.
                         await StartSynchronization(false);
                     }
                     catch (Exception ex)
                     {
                         ManageException(ex);
                     }
                     finally
                     {
                         HideInfoPanel();
                     }
                 })
                  .Show();
            }
        }

        /// <summary>
        /// Sends each menu id to its handler, then always returns the base result, so the base
        /// implementation also sees every item. With one center only, the switch-center item does
        /// nothing.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case _HomeButtonId:
                    OpenNotSynchronizedInstancesDialog();
                    break;
                case Resource.Id.miRefresh:
                    // The refresh item doesn't sync by itself. It opens the info dialog, whose
                    // Synchronize button starts the sync.
                    ShowInfoLastSync();
                    break;
                case Resource.Id.miSearch:
                    this.ToolBarSearchModel(item, new EventArgs());
                    break;
                case Resource.Id.miCustomer:
                    this.ToolBarSearchCustomer(item, new EventArgs());
                    break;
                case Resource.Id.miBarcode:
                    this.ToolBarBarcode(item, new EventArgs());
                    break;
                case Resource.Id.miClean:
                    this.ToolBarClean(item, new EventArgs());
                    break;
                case Resource.Id.miSwitchCenter:
                    {
                        if (MPApp.Instance.AuthenticatedUser.Centers.Count > 1)
                        {
                            this.ShowCenterSelectorDialog();
                        }
                        break;
                    }
                case Resource.Id.miCenterAdditionalData:
                    {
                        this.OnCenterAdditionalDataClick();
                        break;
                    }
                case Resource.Id.miCenterFiles:
                    {
                        this.OnCenterFilesClick();
                        break;
                    }
                case Resource.Id.miUserAdditionalData:
                    {
                        this.OnUserAdditionalDataClick();
                        break;
                    }
                case Resource.Id.miUserFiles:
                    {
                        this.OnUserFilesClick();
                        break;
                    }
                case Resource.Id.miLogout:
                    {
                        this.OnLogoutClick();
                        break;
                    }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// With no last exception, the dialog shows the version, the user's e-mail and the last
        /// sync time. Otherwise it shows the translated text that GetErrorMessageFromErrorCode maps
        /// from the exception's message.
        /// </summary>
        public void ShowInfoLastSync()
        {
            string msg = null;
            if (MPApp.Instance.Synchronizer.LastException == null)
            {
                msg = "V." + MPApp.Instance.VersionFullName + System.Environment.NewLine + System.Environment.NewLine;
                msg = msg + "User: " + System.Environment.NewLine + MPApp.Instance.AuthenticatedUser.CurrentUser.TxEmail
                            + System.Environment.NewLine + System.Environment.NewLine;
                // Shows the same LastSyncLocalTime that autoSyncTick compares against when
                // deciding whether a sync is due.
                msg = msg + MPApp.Instance.Lang.GetTranslation("Last sync.:") + " " + Converter.AdvDateFormat(MPApp.Instance.DatabaseSettings.LastSyncLocalTime);
                ShowAlertSyncInfo(msg);
            }
            else
            {
                var errorMsg = GetErrorMessageFromErrorCode(MPApp.Instance.Synchronizer.LastException.Message);
                ShowAlertSyncInfo(MPApp.Instance.Lang.GetTranslation(errorMsg));
            }
        }

        /// <summary>
        /// Maps an error code carried in a synchronizer exception's Message to English text, which
        /// the caller then translates. Unknown codes pass through unchanged, so the raw message is
        /// shown.
        /// </summary>
        private string GetErrorMessageFromErrorCode(string errorCode)
        {
            switch (errorCode)
            {
                case "WrongVersion":
                    return "Installed ValvaRex version is outdated. Please update it from your store";
                case "WrongPassword":
                    return "Wrong password";
                case "NoGrants":
                    return "User disabled";
                case "NoActiveCenters":
                    return "Your user has no valid companies. Please check whether you confirmed your registration or your contract expired.";
                case "CheckClientTime":
                    return "Error during synchronization. Configure Time on your device.";
                case "UnknownUser":
                    return "User not found";
                case "SyncError":
                    return "Error during synchronization";
                default:
                    return errorCode;
            }
        }

        /// <summary>
        /// Builds the sync dialog: the message, a full-reset switch that is read when Synchronize
        /// is pressed, and preference checkboxes that save as soon as they change. Rows that don't
        /// apply to the current settings are hidden.
        /// </summary>
        private void ShowAlertSyncInfo(string msg)
        {
            var alert = new AlertDialog.Builder(this);
            var dialogView = LayoutInflater.Inflate(Resource.Layout.AlertLayoutSync, null);
            alert.SetView(dialogView);
            var txtViewMessaggio = dialogView.FindViewById<TextView>(Resource.Id.textViewMessage);
            txtViewMessaggio.Text = msg;
            //Chek option selected 
            var fullSync = dialogView.FindViewById<Switch>(Resource.Id.switchSync);
            // Full reset starts off each time the dialog opens, so a total reset has to be chosen
            // explicitly.
            fullSync.Checked = false;
            fullSync.Text = App.Instance.Lang.GetTranslation("Reset totale");

            var syncDisconnected = dialogView.FindViewById<CheckBox>(Resource.Id.check_sync_disconnect);
            if (((ISyncSettingsProvider)App.Instance.CustomSettingsProvider).SyncSettings.AutoSync == PdaAutoSync.AutoSyncOnDemand)
            {
                // The auto-sync checkbox is stored per center and shown only in AutoSyncOnDemand mode;
                // SyncOnResume reads the same preference.
                syncDisconnected.Checked = SharedPreferencesUtil.GetAutoSync(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
                syncDisconnected.CheckedChange += (sender, e) =>
                {
                    // Each change flips the stored per-center value. This stays in step with the
                    // checkbox because the checkbox was initialized from that same stored value.
                    SharedPreferencesUtil.StoreAutoSync(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, !SharedPreferencesUtil.GetAutoSync(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter));
                };
                syncDisconnected.Text = MPApp.Instance.Lang.GetTranslation("Auto synchronization");
            }
            else
            {
                syncDisconnected.Visibility = ViewStates.Gone;
            }

            var syncErrors = dialogView.FindViewById<CheckBox>(Resource.Id.check_sync_show_error);
            syncErrors.Checked = SharedPreferencesUtil.GetShowSyncError(this);
            syncErrors.CheckedChange += (sender, e) =>
            {
                // Same flip-on-change pattern for a device-wide flag. StartSynchronization also
                // reads this flag before it shows error details.
                SharedPreferencesUtil.StoreShowSyncError(this, !SharedPreferencesUtil.GetShowSyncError(this));
            };
            syncErrors.Text = MPApp.Instance.Lang.GetTranslation("Show connection errors");

            // The switch's handler only shows a toast when the switch is turned on; its checked
            // state matters only when Synchronize is tapped.
            var dialog = alert.Create();
            fullSync.CheckedChange += (sender, e) =>
            {
                try
                {
                    if (fullSync.Checked)
                    {
                        Toast.MakeText(this, MPApp.Lang.GetTranslation("Full Sync is set"), ToastLength.Long).Show();
                    }
                }
                catch (Exception ex)
                {
                    ManageException(ex);
                }

            };

            var expandEventView = dialogView.FindViewById<CheckBox>(Resource.Id.id_showExpandedEventView);
            // The expanded-agenda option appears only when the agenda is enabled and the setting
            // is ExpandOnDemand. Its value is stored per center.
            if (IsAgendaEnabled() && ((TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider)TaltaTor.Core.Base.App.Instance.CustomSettingsProvider).DeviceAgendaSettings.ExpandAgendaEventsView == AgendaExpandEventsViewValue.ExpandOnDemand)
            {
                expandEventView.Checked = SharedPreferencesUtil.GetShowExpandedEventView(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
                expandEventView.CheckedChange += (sender, e) =>
                {
                    SharedPreferencesUtil.StoreShowExpandedEventView(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, !SharedPreferencesUtil.GetShowExpandedEventView(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter));
                };
                expandEventView.Text = MPApp.Instance.Lang.GetTranslation("Show agenda expanded EventView");
            }
            else
            {
                expandEventView.Visibility = ViewStates.Gone;
            }

            dialog.SetTitle("Info");
            // Synchronize runs the sync on a thread-pool task with the chosen full-reset flag and
            // the saved error preference. It then checks authorization again and redirects on the
            // UI thread if the check fails.
            dialog.SetButton(MPApp.Lang.GetTranslation("Synchronize"), async (s, ev) =>
            {
                this.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                await Task.Run(async () =>
                {
                    try
                    {
                        bool showSyncErrors = SharedPreferencesUtil.GetShowSyncError(this);
                        await this.StartSynchronization(fullSync.Checked, showSyncErrors);
                        if (!this.CheckActivityAuthorization())
                        {
                            this.RunOnUiThread(() =>
                            {
                                this.HideInfoPanel();
                                this.RedirectUnAuthorizedActivity();
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ManageException(ex);
                    }
                    finally
                    {
                        this.HideInfoPanel();
                    }
                });
            });

            dialog.Show();
        }

        /// <summary>
        /// Verifica se menù agenda abilitato
        /// </summary>
        /// <returns></returns>
        private bool IsAgendaEnabled()
        {
            // A missing Agenda menu rule counts as enabled, and the device's AgendaVisible setting
            // must also be true. SetVisibility applies the same rule to the top button.
            var menuProfileRule = App.Instance.AuthenticatedUser.PaymentProfileRules.MenuRules.Where(mr => mr.Menu == MenuType.Agenda).FirstOrDefault();
            bool enabled = true;
            if (menuProfileRule != null)
            {
                enabled = menuProfileRule.Enabled;
            }
            ValvaRex.Enums.Settings.CustomSettings.DeviceMenuSettings deviceMenuSettings = ((TaltaTor.Core.CustomSettingsProviders.IDeviceMenuSettingsProvider)App.Instance.CustomSettingsProvider).DeviceMenuSettings;
            return enabled && deviceMenuSettings.AgendaVisible;
        }

        /// <summary>
        /// Convenience overload that always shows sync errors.
        /// </summary>
        public async Task StartSynchronization(bool isFullSync)
        {
            await StartSynchronization(isFullSync, true);
        }

        /// <summary>
        /// Does nothing while another sync is working. Otherwise it sets ConnSearch, runs
        /// Synchronize on the thread pool, and then acts on the resulting Status: an authorization
        /// check after success, or an error dialog after failure when both the caller and the saved
        /// preference allow it. It ends by refreshing the buttons and the badge and calling
        /// OnAfterSync.
        /// </summary>
        public async Task StartSynchronization(bool isFullSync, bool showSyncErrors)
        {
            if (!MPApp.Instance.Synchronizer.IsWorking)
            {
                this.Status = EnumStatus.ConnSearch;

                PowerManager pm = (PowerManager)ApplicationContext.GetSystemService(Context.PowerService);
                // A partial wake lock keeps the CPU running if the screen turns off mid-sync. The
                // lock and the WrongVersion subscription are both released in finally, so a
                // throwing sync leaves neither behind.
                var partialWakeLock = pm.NewWakeLock(WakeLockFlags.Partial, "SYNCWAKELOCK");
                partialWakeLock.Acquire();

                try
                {
                    MPApp.Instance.Synchronizer.WrongVersionMessageReceived += this.WrongVersionAlertUI;
                    await Task.Run(() =>
                    {
                        // The second argument is the inverse of showSyncErrors; for example, the
                        // silent idle sync passes true here.
                        MPApp.Instance.Synchronizer.Synchronize(isFullSync, !showSyncErrors);
                    });
                }
                finally
                {
                    partialWakeLock.Release();
                    MPApp.Instance.Synchronizer.WrongVersionMessageReceived -= this.WrongVersionAlertUI;
                }

                // Status here is the value the StatusChanged handler set during the sync, since
                // this method only set ConnSearch.
                if (this.Status == EnumStatus.ConnTrue)
                {
                    if (!this.CheckActivityAuthorization())
                    {
                        this.RunOnUiThread(() =>
                        {
                            this.HideInfoPanel();
                            this.RedirectUnAuthorizedActivity();
                        });
                        // Returning here skips the button refresh, the badge update and
                        // OnAfterSync, because the user is being sent to center selection.
                        return;
                    }
                }
                else if (this.Status == EnumStatus.ConnFalse)
                {
                    if (showSyncErrors && SharedPreferencesUtil.GetShowSyncError(this))
                    {
                        // WrongVersion is skipped here; that case goes through the
                        // WrongVersionMessageReceived subscription made before the sync.
                        if (App.Instance.Synchronizer.LastException.Message != "WrongVersion")
                        {
                            this.RunOnUiThread(() =>
                            {
                                ShowInfoLastSync();
                            });
                        }
                    }
                }

                this.RunOnUiThread(() =>
                {
                    this.SetVisibility();
                });

                // The badge is refreshed after both success and failure, as long as no redirect
                // happened.
                await this.SetNotSynchronizedInstanceBadge();
                await this.OnAfterSync(this, new EventArgs());
            }
        }

        /// <summary>
        /// Fetches the center's shared-file list from the web API on a background task and shows it
        /// in a dialog. An AggregateException is unwrapped to its first inner exception before it
        /// is reported. The panel is hidden before the dialog opens and again in finally to cover
        /// failures.
        /// </summary>
        private async void OnCenterFilesClick()
        {
            try
            {
                try
                {
                    ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));

                    List<SharedFileMap> attachments = null;
                    await Task.Run(() =>
                    {
                        // Center files are keyed by (center id, Center); the user variant adds the
                        // user id.
                        attachments = App.Instance.WebApiClient.ListBlobs(new Tuple<long, IAdditionalDataEntityType>(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, IAdditionalDataEntityType.Center));
                    });

                    HideInfoPanel();
                    ViewFileMapsDialog viewFileMapsDialog = new ViewFileMapsDialog(this, attachments, IAdditionalDataEntityType.Center);
                    viewFileMapsDialog.Show();
                }
                catch (AggregateException aex)
                {
                    ManageException(aex.InnerExceptions.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    ManageException(ex);
                }
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Same flow as OnCenterFilesClick, keyed by the center id, the current user's id and the
        /// User entity type.
        /// </summary>
        private async void OnUserFilesClick()
        {
            try
            {
                try
                {
                    ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));

                    List<SharedFileMap> attachments = null;
                    await Task.Run(() =>
                    {
                        attachments = App.Instance.WebApiClient.ListBlobs(new Tuple<long, long, IAdditionalDataEntityType>(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, IAdditionalDataEntityType.User));
                    });

                    HideInfoPanel();
                    ViewFileMapsDialog viewFileMapsDialog = new ViewFileMapsDialog(this, attachments, IAdditionalDataEntityType.User);
                    viewFileMapsDialog.Show();
                }
                catch (AggregateException aex)
                {
                    ManageException(aex.InnerExceptions.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    ManageException(ex);
                }
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Downloads the center's XML additional data, deserializes it into AdditionalData, and
        /// shows its children under the returned description. A null result or XML that won't parse
        /// ends in ManageException through the catches.
        /// </summary>
        private async void OnCenterAdditionalDataClick()
        {
            try
            {
                try
                {
                    ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));

                    SharedAdditionalData additionalData = null;
                    await Task.Run(() =>
                    {
                        additionalData = App.Instance.WebApiClient.GetXmlAttachment(new Tuple<long, IAdditionalDataEntityType>(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, IAdditionalDataEntityType.Center));
                    });

                    XmlSerializer xs = new XmlSerializer(typeof(AdditionalData));
                    AdditionalData ad = null;
                    // The XML string is written to a memory stream, flushed and rewound to 0 so
                    // the serializer reads it from the start. Without Flush, the writer's buffer
                    // could leave the stream empty.
                    using (var memory = new MemoryStream())
                    using (var sw = new StreamWriter(memory))
                    {
                        sw.Write(additionalData.XmlData);
                        sw.Flush();
                        memory.Position = 0;
                        ad = (AdditionalData)xs.Deserialize(memory);
                    }

                    HideInfoPanel();
                    ViewAdditionalDataDialog addDataDialog = new ViewAdditionalDataDialog(this, ad.Children, additionalData.Description);
                    addDataDialog.Show();
                }
                catch (AggregateException aex)
                {
                    ManageException(aex.InnerExceptions.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    ManageException(ex);
                }
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Same flow as OnCenterAdditionalDataClick, keyed by the current user as well as the
        /// center.
        /// </summary>
        private async void OnUserAdditionalDataClick()
        {
            try
            {
                try
                {
                    ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));

                    SharedAdditionalData additionalData = null;
                    await Task.Run(() =>
                    {
                        additionalData = App.Instance.WebApiClient.GetXmlAttachment(new Tuple<long, long, IAdditionalDataEntityType>(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, IAdditionalDataEntityType.User));
                    });

                    XmlSerializer xs = new XmlSerializer(typeof(AdditionalData));
                    AdditionalData ad = null;
                    using (var memory = new MemoryStream())
                    using (var sw = new StreamWriter(memory))
                    {
                        sw.Write(additionalData.XmlData);
                        sw.Flush();
                        memory.Position = 0;
                        ad = (AdditionalData)xs.Deserialize(memory);
                    }

                    HideInfoPanel();
                    ViewAdditionalDataDialog addDataDialog = new ViewAdditionalDataDialog(this, ad.Children, additionalData.Description);
                    addDataDialog.Show();
                }
                catch (AggregateException aex)
                {
                    ManageException(aex.InnerExceptions.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    ManageException(ex);
                }
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// After confirmation, it clears the logged-in flag, stores long.MinValue as the last
        /// center, logs the event, and starts LoginForm in a new cleared task, so back can't return
        /// to this screen.
        /// </summary>
        private void OnLogoutClick()
        {
            var builder = new AlertDialog.Builder(this);
            builder
                .SetTitle(StringExtensions.translate("Warning"))
                .SetMessage(StringExtensions.translate("Are you sure you want to logout?"))
                .SetPositiveButton(StringExtensions.translate("Yes"), (dialog, which) =>
                {
                    SharedPreferencesUtil.StoreLoggedIn(this, false);
                    SharedPreferencesUtil.StoreLastLoggedCenter(this, long.MinValue);
                    MPApp.Instance.SerilogLogger.Information("Logout utente.");
                    var view = new Intent(this, typeof(LoginForm));
                    view.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    this.StartActivity(view);
                    this.Finish();
                })
                .SetNegativeButton(StringExtensions.translate("No"), (dialog, which) =>
                {
                })
                .SetCancelable(true);

            var dialog = builder.Create();
            dialog.Show();
        }
        #endregion

        #region "CallBack"

        /// <summary>
        /// Empty hook that subclasses override to act on a search-dialog selection.
        /// </summary>
        protected virtual void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e)
        {
        }

        /// <summary>
        /// Empty hook for the customer-search result that OnActivityResult passes along.
        /// </summary>
        protected virtual async Task OnSearchCustomerCallback(object sender, OnActivityResultEventArgs e)
        {
        }

        /// <summary>
        /// Empty hook that OnBarcodeScan calls with each accepted barcode.
        /// </summary>
        protected virtual async Task OnSearchBarcodeCallback(object sender, BarcodeScannerEventArgs e)
        {
        }

        protected virtual void OnCleanCallback(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wraps OnSearchBarcodeCallback so that exceptions from subclass handling are reported
        /// here instead of leaving the scan flow.
        /// </summary>
        protected override async Task OnBarcodeScan(object sender, BarcodeScannerEventArgs e)
        {
            try
            {
                await this.OnSearchBarcodeCallback(sender, e);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Empty hook that runs after each sync that did not end in a redirect.
        /// </summary>
        protected virtual async Task OnAfterSync(object sender, EventArgs e)
        {
        }

        #endregion
        #region "Base Menu"
        /// <summary>
        /// Plays the selftest_failure raw sound once, using a new MediaPlayer on each call.
        /// </summary>
        protected void ScannerErrorBip()
        {

            Android.Media.MediaPlayer mBeep = Android.Media.MediaPlayer.Create(this, Resource.Raw.selftest_failure);
            mBeep.Start();
        }

        #endregion

        /// <summary>
        /// Enables or disables the two top buttons from the device menu settings and the Agenda
        /// payment rule, and may navigate away when the current screen's own feature is off. For
        /// example, with ModelsVisible false on ActivityDocuments and the agenda enabled,
        /// ActivityAgenda is started.
        /// </summary>
        private void SetVisibility()
        {
            var rule = App.Instance.AuthenticatedUser.PaymentProfileRules.MenuRules.Where(mr => mr.Menu == MenuType.Agenda).FirstOrDefault();
            bool enabled = true;
            if (rule != null)
            {
                enabled = rule.Enabled;
            }

            var agenda_btn = FindViewById<ImageView>(Resource.Id.imgCalendar);
            var doc_btn = FindViewById<ImageView>(Resource.Id.imgDox);

            ValvaRex.Enums.Settings.CustomSettings.DeviceMenuSettings deviceMenuSettings = ((TaltaTor.Core.CustomSettingsProviders.IDeviceMenuSettingsProvider)App.Instance.CustomSettingsProvider).DeviceMenuSettings;
            if (deviceMenuSettings.ModelsVisible)
            {
                doc_btn.Enabled = true;
                doc_btn.SetImageResource(Resource.Drawable.button_DOC);
            }
            else
            {
                doc_btn.Enabled = false;
                doc_btn.SetImageResource(Resource.Drawable.button_DOC_disabled);

                // GetType() == typeof(X) matches only when this object's exact class is X, unlike
                // the is checks in the toolbar handlers.
                if (GetType() == typeof(ActivityDocuments) && enabled)
                {
                    var intent = new Intent(this, typeof(ActivityAgenda));
                    StartActivity(intent);
                }
                else if (GetType() == typeof(AbstractActivityAgenda) && !enabled)
                {
                    var intent = new Intent(this, typeof(ActivityCenterSelection));
                    intent.PutExtra("FromActivity", "altro");
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                }
            }

            // The agenda button needs both the device setting and the payment rule. When it is off
            // on an agenda screen, the documents list is opened if models are visible; otherwise
            // center selection is opened.
            if (deviceMenuSettings.AgendaVisible && enabled)
            {
                agenda_btn.Enabled = true;
                agenda_btn.SetImageResource(Resource.Drawable.button_AGENDA);
            }
            else
            {
                agenda_btn.Enabled = false;
                agenda_btn.SetImageResource(Resource.Drawable.button_AGENDA_disabled);
                if (GetType() == typeof(AbstractActivityAgenda))
                {
                    if (deviceMenuSettings.ModelsVisible)
                    {
                        var intent = new Intent(this, typeof(ActivityDocuments));
                        StartActivity(intent);
                    }
                    else
                    {
                        var intent = new Intent(this, typeof(ActivityCenterSelection));
                        intent.PutExtra("FromActivity", "altro");
                        intent.AddFlags(ActivityFlags.ClearTop);
                        StartActivity(intent);
                    }
                }
            }
        }
        /// <summary>
        /// Syncs only if the intent extras and settings call for it; no sync is forced.
        /// </summary>
        protected Task<bool> SyncOnResume()
        {
            return this.SyncOnResume(false);
        }
        /// <summary>
        /// Returns true only when a sync ran without throwing. On success, the Sync extra is
        /// removed from the intent so a later resume doesn't sync again. On failure, the badge is
        /// refreshed and the exception is rethrown to the caller.
        /// </summary>
        protected async Task<bool> SyncOnResume(bool forceSync)
        {
            bool bOut = false;

            // A sync starts when forced, or when the launch intent asks for it and the AutoSync
            // setting allows it: always in AutoSyncAlways mode, or in AutoSyncOnDemand mode only when
            // this center's preference is on.
            if (forceSync || (this.Intent.GetBooleanExtra("Sync", false)
                    && ((((ISyncSettingsProvider)(App.Instance.CustomSettingsProvider)).SyncSettings.AutoSync == PdaAutoSync.AutoSyncAlways)
                            || ((((ISyncSettingsProvider)(App.Instance.CustomSettingsProvider)).SyncSettings.AutoSync == PdaAutoSync.AutoSyncOnDemand) &&
                            SharedPreferencesUtil.GetAutoSync(this, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter)))))
            {
                try
                {
                    await StartSynchronization(false);

                    this.Intent = IntentUtility.CloneAndRemoveExtra(this.Intent, "Sync");
                }
                catch (Exception ex)
                {
                    await this.SetNotSynchronizedInstanceBadge();
                    throw ex;
                }
                bOut = true;
            }
            return bOut;
        }

        /// <summary>
        /// Acts on a GetPdf extra by loading the instance named by UiInstance and running the PDF
        /// flow. The finally removes both extras, even when GetPdf is absent or loading fails, so
        /// each request is handled once.
        /// </summary>
        protected async Task DownloadPdfOnResume()
        {
            try
            {
                bool getPdf = this.Intent.GetBooleanExtra("GetPdf", false);
                if (!getPdf)
                    return;

                string instance_string = this.Intent.GetStringExtra("UiInstance") ?? System.Guid.Empty.ToString();
                // A malformed UiInstance string makes the Guid constructor throw FormatException.
                // The exception reaches the caller after the finally has cleared the extras.
                System.Guid instance_id = new System.Guid(instance_string);
                TaltaTor.Core.Business.InstanceInfo info = TaltaTor.Core.Business.InstanceInfo.GetInstanceInfo(instance_id);
                await this.GetPdfClickHandler(info);
            }
            finally
            {
                this.Intent = IntentUtility.CloneAndRemoveExtra(this.Intent, "GetPdf");
                this.Intent = IntentUtility.CloneAndRemoveExtra(this.Intent, "UiInstance");
            }
        }

        /// <summary>
        /// Only CLOSED instances go on; any other status throws an InputException with an empty
        /// message, which the catch reports. The PDF manager then raises events: success opens the
        /// file, completion hides the panel, and a fault reports its exception.
        /// </summary>
        protected async Task GetPdfClickHandler(TaltaTor.Core.Business.InstanceInfo instanceInfo)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                // Business rule: Only a closed instance can be printed
                if (instanceInfo.CdStatus != "CLOSED")
                    throw new TaltaTor.Core.Base.Exceptions.InputException(string.Empty);
                TaltaTor.Core.Pdf.IPdfManager pdfManager = new TaltaTor.Core.Pdf.PdfManager(App.Instance.Synchronizer, App.Instance.FileManager);

                pdfManager.ObtainSucceded += async (s, e) =>
                {
                    try
                    {
                        await this.OpenPdf(e.FileInfo);
                    }
                    catch (Exception ex)
                    {
                        // Not capturing, showing more specific message:
                        ManageException(new InputException(StringExtensions.translate("Unable to open PDF file, check if there is any kind of PDF Reader installed"), ex));
                    }
                };

                pdfManager.ObtainCompleted += (s, e) =>
                {
                    HideInfoPanel();
                };

                pdfManager.ObtainFaulted += (s, e) =>
                {
                    // The exception is reported only when the event args mark the operation as
                    // faulted.
                    if (e.IsFaulted)
                        ManageException(e.Exception);
                };

                await pdfManager.ObtainPDF(instanceInfo);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
            finally
            {
                // Hides the panel again in finally to cover failures that happen before
                // ObtainCompleted fires.
                HideInfoPanel();
            }
        }

        /**
        * Mostra un dialog x il controllo della versione di ValvaRex
        */
        private void WrongVersionAlertUI()
        {
            // The synchronizer may raise this event from the thread-pool task running Synchronize,
            // so the dialog is posted to the UI thread.
            this.RunOnUiThread(() =>
            {
                WrongVersionAlert();
            });
        }

        /**
        * Mostra un dialog x il controllo della versione di ValvaRex
        */
        private void WrongVersionAlert()
        {
            // The dialog is built on the main activity. Its button opens the Google Play app
            // through the market scheme, falls back to the web store page if no app handles that,
            // and in either case unloads the app and finishes every activity of the affinity.
            AlertDialog alert = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
            alert.SetTitle(MPApp.Lang.GetTranslation("Warning"));
            alert.SetMessage(MPApp.Instance.Lang.GetTranslation("Installed ValvaRex version is outdated. Please update it from your store"));
            alert.SetButton(MPApp.Instance.Lang.GetTranslation("Download from Google Play"), (s, e) =>
            {
                string appPackageName = this.ApplicationContext.PackageName;
                try
                {
                    this.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + appPackageName)));
                }
                catch (global::Android.Content.ActivityNotFoundException e1)
                {
                    this.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + appPackageName)));

                }
                finally
                {
                    App.Instance.Unload();
                    ActivityCompat.FinishAffinity(this);
                }
            });

            // Canceling the dialog clears the authenticated user and opens LoginForm instead.
            alert.SetOnCancelListener(new WrongVersionOnCancelListener(this));

            alert.Show();
        }
        /// <summary>
        /// Default until OnCreate loads the sync settings. A null value means no interval, which
        /// makes autoSyncTick's due checks always false.
        /// </summary>
        private System.Nullable<int> SyncFreqMins = 99;
        /// <summary>
        /// Default that restricts automatic sync to Wi-Fi until OnCreate loads the setting.
        /// </summary>
        private bool SyncOnlyInWiFi = true;


        /// <summary>
        /// Restituisce conteggio istanze non sincornizzate e imposta badge
        /// </summary>
        /// <returns></returns>
        protected async Task SetNotSynchronizedInstanceBadge()
        {
            // The count query runs on the thread pool. The drawable work, together with the cached
            // count used by the not-synchronized dialog, is posted to the UI thread.
            int numberSyncNot = await Task.Run(() => TaltaTor.Core.Business.Instance.GetNumberOfInstancesNotSynched());

            int notSyncedInstances = numberSyncNot;

            this.RunOnUiThread(() =>
            {
                // Reuses the badge layer when the icon already holds a BadgeDrawable and creates
                // one otherwise. Mutate keeps this layer change from affecting other drawables
                // loaded from the same resource.
                LayerDrawable icon = (LayerDrawable)ContextCompat.GetDrawable(this, Resource.Drawable.ic_roundcloud);
                BadgeDrawable badge = null;

                Drawable reuse = icon.FindDrawableByLayerId(Resource.Id.ic_badge);

                if (reuse != null && reuse is BadgeDrawable)
                {
                    badge = (BadgeDrawable)reuse;
                }
                else
                {
                    badge = new BadgeDrawable(this);
                }

                _NotSynchronizedInstances = notSyncedInstances;
                badge.SetCount(notSyncedInstances);
                icon.Mutate();

                icon.SetDrawableByLayerId(Resource.Id.ic_badge, badge);

                SupportActionBar.SetIcon(icon);
            });
        }

        /// <summary>
        /// Cancel listener for the version dialog. It keeps a reference to the activity so it can
        /// start LoginForm from there.
        /// </summary>
        class WrongVersionOnCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
        {
            MainMenuFormNew context;

            public WrongVersionOnCancelListener(MainMenuFormNew _context)
            {
                this.context = _context;
            }

            public void OnCancel(IDialogInterface dialog)
            {
                // Clearing AuthenticatedUser before LoginForm starts means the user has to log in
                // again.
                App.Instance.AuthenticatedUser = null;
                this.context.StartActivity(typeof(LoginForm));
            }

        }

    }
}
