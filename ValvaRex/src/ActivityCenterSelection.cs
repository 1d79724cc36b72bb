/*
 * Lets the signed-in user pick a working centre from a list sorted by description, then makes it
 * the current centre, starts GPS in centre mode with an optional periodic upload of the user's
 * position, and opens the default menu activity. A centre id passed in the starting intent is
 * selected at once, and the following OnResume refresh is skipped. On each other resume, GPS is
 * stopped and CheckRedirection handles users with fewer than two centres: with none the app
 * unloads and the activity finishes, and with one the centre is chosen automatically; a later
 * resume then finishes instead of redirecting again. Notifications that arrive while there are
 * fewer than two centres are held and passed on to the menu activity by GoToMenu.
 * ListCentersAdapter draws the rows and reports clicks as a boxed row position through its
 * ItemClick delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using TaltaTor.Core.Business;
using TaltaTor.Core.Timers;
using TaltaTor.Core.Gps;
using TaltaTor.Core.Base.Exceptions;
using ValvaRex.Base;
using ValvaRex.Enums.CommonTypes;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using TaltaTor.Core.Base;
using ValvaRex.Logger;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;

namespace ValvaRex
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so rotation does not recreate
    /// the activity and fields such as exit and bTapForExit keep their values.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, Name = "com.ValvaRex.ValvaRex.ActivityCenterSelection")]
    public class ActivityCenterSelection : AppForm
    {
        private ListView lstCenters;
        /// <summary>
        /// Set by CheckRedirection: true after a single-centre auto-redirect, so the next resume
        /// unloads and finishes rather than opening the menu again.
        /// </summary>
        private bool exit;
        /// <summary>
        /// Notification bundle held back by HandleNotification when the user has fewer than two
        /// centres; GoToMenu attaches it to the menu intent.
        /// </summary>
        private Bundle _passed_notification;
        /// <summary>
        /// True once OnCreate has already navigated for a preset centre, so the OnResume that
        /// follows does not stop GPS or redirect; OnResume clears it at its end every time.
        /// </summary>
        private bool _SkipOnResume;
        /// <summary>
        /// Armed by the first back press and cleared by a second press or by choosing a centre,
        /// giving the two-press exit in OnBackPressed.
        /// </summary>
        private bool bTapForExit;
        /// <summary>
        /// Name of the calling activity taken from the FromActivity extra, or empty when the extra
        /// is absent.
        /// </summary>
        private string previous_activity = "";
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                _SkipOnResume = false;

                // If the base class has already started finishing the activity, setup is skipped;
                // the finally block still hides the wait panel.
                if (IsFinishing) return;

                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                SetContentView(Resource.Layout.MenuCenterSelection);
                FindViewById<TextView>(Resource.Id.lblref2).Text = App.Instance.Lang.GetTranslation("No_data_available");

                previous_activity = Intent.GetStringExtra("FromActivity") ?? "";

                MPApp.Lang.TranslateActivity(this);

                lstCenters = (ListView)FindViewById(Resource.Id.lstCenters);
                // The same sorted list feeds the adapter and the preset lookup, so row positions
                // match adapter indexes.
                var centriOrdinati = MPApp.Instance.AuthenticatedUser.Centers.OrderBy(x => x.DsCenterDescription).ToList();
                lstCenters.Adapter = new ListCentersAdapter(this, centriOrdinati);
                ((ListCentersAdapter)lstCenters.Adapter).NotifyDataSetChanged();
                ((ListCentersAdapter)lstCenters.Adapter).ItemClick = ChooseCenter;
                lstCenters.ChoiceMode = ChoiceMode.Single;
                // With single choice mode, CheckedItemPosition holds the tapped row, and that
                // position is passed on as the sender.
                lstCenters.ItemClick += (sender, e) => {
                    try
                    {
                        ((ListCentersAdapter)lstCenters.Adapter).NotifyDataSetChanged();
                        ((ListCentersAdapter)lstCenters.Adapter).ItemClick(((ListView)sender).CheckedItemPosition, null);
                    }
                    catch (Exception ex) { ManageException(ex); }
                };

                // Clears the position and pooling timers from any earlier session before a centre
                // is chosen.
                App.Instance.TimerManager.removeTimer(TimerKeys.GpsPosition);
                App.Instance.TimerManager.removeTimer(TimerKeys.TseStartPoolingTimer);

                // se presente, imposto l'electCentres come selezionato
                if (Intent.GetLongExtra("PresetCenter", long.MinValue) != long.MinValue)
                {
                    // long.MinValue serves as the "no preset" sentinel; a preset id that matches
                    // none of the user's centres leaves the list shown.
                    var selectCentre = centriOrdinati.FirstOrDefault(c => c.IdCenter == Intent.GetLongExtra("PresetCenter", long.MinValue));
                    if (selectCentre != null)
                    {
                        App.Instance.AuthenticatedUser.CurrentCenter = selectCentre;
                        bTapForExit = false;

                        App.Instance.GpsService.StartWithMode(PdaGpsMode.CenterMode);
                        startGpsMonitor();
                        ValvaRex.Utils.SharedPreferencesUtil.StoreLastLoggedCenter(this, selectCentre.IdCenter);
                        GoToMenu();
                        // Set after navigating so the resume that follows creation does not stop
                        // the GPS just started.
                        _SkipOnResume = true;
                    }

                }
                OnNewIntent(Intent);
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }
        protected override void OnResume()
        {
            base.OnResume();

            // In the skipped case only the flag is reset; GPS and the timer keep running.
            if (!_SkipOnResume)
            {
                try
                {
                    ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                    bTapForExit = false;
                    // Returning to this screen stops tracking and the upload timer until a centre
                    // is picked again.
                    MPApp.Instance.GpsService.Stop();

                    App.Instance.TimerManager.removeTimer(TimerKeys.GpsPosition);
                    // CheckRedirection may finish the activity or open the menu; exit then decides
                    // whether the list is refreshed.
                    CheckRedirection();

                    // The list is rebuilt from the user's current centres, so changes made
                    // elsewhere appear on return.
                    if (!exit)
                    {
                        ((ListCentersAdapter)lstCenters.Adapter).UpdateListItem(
                            MPApp.Instance.AuthenticatedUser.Centers.OrderBy(x => x.DsCenterDescription).ToList());
                        ((ListCentersAdapter)lstCenters.Adapter).NotifyDataSetChanged();
                    }
                }
                catch (Exception ex) { ManageException(ex); }
                finally { HideInfoPanel(); }
            }
            _SkipOnResume = false;
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
        }
        /// <summary>
        /// Timer callback: reads one GPS fix, builds a SharedUserPosition with the user's id and
        /// email and the local time as UpdateDate, and sends it keyed by user id; any exception is
        /// discarded, so a failed tick sends nothing.
        /// </summary>
        private async void getGPSPositionTick(object state)
        {
            try
            {
                var position = await MPApp.Instance.GpsService.GetPosition();

                Position pos = position;
                SharedUserPosition pos_user = new SharedUserPosition
                {
                    IdUser = App.Instance.AuthenticatedUser.CurrentUser.IdUs,
                    Latitude = pos.Latitude,
                    Longitude = pos.Longitude,
                    Timestamp = pos.Timestamp,
                    Email = App.Instance.AuthenticatedUser.CurrentUser.TxEmail,
                    UpdateDate = DateTime.Now,
                };

                App.Instance.WebApiClient.SendGpsCoords(
                    new Tuple<long, SharedUserPosition>(App.Instance.AuthenticatedUser.CurrentUser.IdUs, pos_user));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Starts the upload timer only when the configured GPS mode is CenterMode, a send
        /// frequency is set and position fetching is activated.
        /// </summary>
        private void startGpsMonitor()
        {
            if (App.Instance.CustomSettingsProvider.GpsSettings.GpsMode == PdaGpsMode.CenterMode)
            {
                if (App.Instance.CustomSettingsProvider.GpsSettings.GpsSendPosFreq.HasValue &&
                    App.Instance.CustomSettingsProvider.GpsSettings.PositionFetchActivated)
                {
                    // The frequency is taken as minutes: a value of 5 gives 300 seconds between
                    // ticks.
                    double repeatingSeconds = (double)(App.Instance.CustomSettingsProvider.GpsSettings.GpsSendPosFreq.Value * 60);
                    App.Instance.TimerManager.addTimer(TimerKeys.GpsPosition,
                        TimeSpan.FromSeconds(repeatingSeconds),
                        getGPSPositionTick);
                    App.Instance.TimerManager.startTimer(TimerKeys.GpsPosition);
                }
            }
        }

        /// <summary>
        /// Click handler for rows and arrows; the sender must be a boxed int row index.
        /// </summary>
        private void ChooseCenter(object sender, EventArgs e)
        {
            try
            {
                ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));
                int position = (int)sender;
                var selectedCenter = ((ListCentersAdapter)lstCenters.Adapter)[position];
                TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter = selectedCenter;
                bTapForExit = false;
                //routine gps per cambio centri
                App.Instance.GpsService.StartWithMode(PdaGpsMode.CenterMode);
                startGpsMonitor();
                // The chosen centre id is saved to shared preferences; the single-centre redirect
                // in CheckRedirection does not save it.
                ValvaRex.Utils.SharedPreferencesUtil.StoreLastLoggedCenter(this, selectedCenter.IdCenter);
                GoToMenu();
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        /// <summary>
        /// Example with one centre and no Redirect extra: first resume sets exit and opens the
        /// menu; coming back, exit is true, so the app unloads and finishes. A Redirect of "true"
        /// clears exit and redirects again.
        /// </summary>
        private void CheckRedirection()
        {
            var lista = (MPApp.Instance.AuthenticatedUser.Centers);

            int count = lista.Count;

            if (count < 2)
            {
                string redirect = Intent.GetStringExtra("Redirect") ?? "";

                // The redirect request is honoured once: with one centre it is reset to "false" on
                // the activity's own intent, so later resumes fall through to the exit check.
                if (redirect == "true")
                {
                    if (count == 1)
                    {
                        exit = false;
                        Intent.PutExtra("Redirect", "false");
                    }
                    else
                        exit = true;
                }

                // Zero centres always unloads; one centre unloads only after a redirect has
                // already happened.
                if (exit || count == 0)
                {
                    MPApp.Instance.Unload();
                    Finish();
                }
                else
                {
                    // Marks that the redirect has happened, so the next resume with this single
                    // centre exits.
                    exit = true;
                    // Reached only with exactly one centre, so indexing [0] is safe.
                    TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter = TaltaTor.Core.Base.App.Instance.AuthenticatedUser.Centers[0];
                    //routine per reindirizzamento forzato
                    MPApp.Instance.GpsService.StartWithMode(PdaGpsMode.CenterMode);
                    startGpsMonitor();
                    GoToMenu();
                }
            }
            else
            {
                // With two or more centres the list is shown and any redirect request is cleared.
                exit = false;
                Intent.PutExtra("Redirect", "false");
            }
        }
        /// <summary>
        /// Picks the start activity from the device menu settings: the agenda view matching the
        /// grouping mode, or the documents list when models are the default or the payment profile
        /// disables the agenda.
        /// </summary>
        private void GoToMenu()
        {
            Intent newActivity = null;
            var conf = App.Instance.CustomSettingsProvider.DeviceMenuSettings;

            if (conf.DefaultMenu == DefaultMenu.AgendaDefault)
            {
                // Rule for agenda restriction
                var agendaRule = TaltaTor.Core.Base.App.Instance.AuthenticatedUser.PaymentProfileRules.MenuRules.Where(mr => mr.Menu == ValvaRex.Enums.Model.PaymentProfile.MenuType.Agenda).FirstOrDefault();
                // A missing agenda rule counts as enabled; only an explicit disabled rule diverts
                // to documents.
                if (agendaRule != null && !agendaRule.Enabled)
                {
                    // redirect to models page
                    if (conf.ModelsVisible)
                    {
                        newActivity = new Intent(this, typeof(ActivityDocuments));
                    }
                    else
                    {
                        // Thrown when the agenda is disabled and models are hidden; callers route
                        // it to ManageException, so no activity starts.
                        throw new InputException(App.Instance.Lang.GetTranslation("Agenda menu not available in {0} profile. Please contact your Administrator.", TaltaTor.Core.Base.App.Instance.AuthenticatedUser.PaymentProfileRules.Name));
                    }
                }
                else
                {
                    // A grouping mode other than the three handled leaves newActivity null.
                    var groupingMode = App.Instance.CustomSettingsProvider.DeviceAgendaSettings.GroupingMode;
                    if (groupingMode == AgendaGroupingMode.DateGrouping)
                    {
                        newActivity = new Intent(this, typeof(ActivityAgenda));
                    }
                    else if (groupingMode == AgendaGroupingMode.ObjectGrouping)
                    {
                        newActivity = new Intent(this, typeof(ActivityObjectGroups));
                    }
                    else if (groupingMode == AgendaGroupingMode.NoGrouping)
                    {
                        newActivity = new Intent(this, typeof(ActivityNoGroupingAgenda));
                    }
                }
            }
            else if (conf.DefaultMenu == DefaultMenu.ModelsDefault)
            {
                newActivity = new Intent(this, typeof(ActivityDocuments));
            }

            if (_passed_notification != null)
                ValvaRex.Utils.IntentUtility.addNotificationInfo(newActivity, true, _passed_notification);

            // Tells the next activity that it was opened from centre selection.
            newActivity.PutExtra("FromActivity", "SceltaCentri");

            // A fresh logger replaces the app-wide one before the menu-access entry is written.
            MPApp.Instance.SerilogLogger = new LogEntriesLogger("");
            MPApp.Instance.SerilogLogger.Information(string.Format("Accesso al menu."));
            StartActivity(newActivity);
        }
        public override void OnBackPressed()
        {
            try
            {
                if (bTapForExit)
                {
                    bTapForExit = false;
                    ExitApp();
                }
                else
                {
                    bTapForExit = true;
                    Toast.MakeText(this, App.Instance.Lang.GetTranslation("Press back again to exit"), ToastLength.Short).Show();
                }
            }
            catch (Exception ex) { ManageException(ex); }
        }
        /// <summary>
        /// Passes straight to the base handler; held-back notifications come through
        /// HandleNotification.
        /// </summary>
        public override void OnNotifyReceivedForeground(object sender, Context context, Bundle notifyBundle)
        {
            base.OnNotifyReceivedForeground(sender, context, notifyBundle);
        }

        /// <summary>
        /// With fewer than two centres the menu opens automatically, so the bundle is kept for
        /// GoToMenu instead of being handled here.
        /// </summary>
        protected override void HandleNotification(Bundle notifyBundle)
        {
            var lista = (MPApp.Instance.AuthenticatedUser.Centers);

            int count = lista.Count;

            if (count < 2)
            {
                _passed_notification = notifyBundle;
                return;
            }
            base.HandleNotification(notifyBundle);
        }

    }

    /// <summary>
    /// Adapter over a list of CenterInfo; the arrow image on each row carries its position in Tag
    /// so clicks report the row index.
    /// </summary>
    public class ListCentersAdapter : BaseAdapter<CenterInfo>
    {
        Context context;
        List<CenterInfo> items = new List<CenterInfo>();
        string titleField;
        /// <summary>
        /// Must be assigned before rows are clicked; it receives the position as a boxed int
        /// sender.
        /// </summary>
        public EventHandler ItemClick;

        public ListCentersAdapter(Context context)
        {
            this.context = context;
        }

        public ListCentersAdapter(Context context, List<CenterInfo> items)
        {
            this.context = context;
            // The list is kept by reference, so AddItem and RemoveItem change the caller's list
            // too.
            this.items = items;
        }

        /// <summary>
        /// Only swaps the list; callers call NotifyDataSetChanged to redraw.
        /// </summary>
        public void UpdateListItem(List<CenterInfo> updatedList)
        {
            items = updatedList;
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override CenterInfo this[int position]
        {
            get { return items[position]; }
        }

        /// <summary>
        /// Every row returns the same id, so rows are identified only by position.
        /// </summary>
        public override long GetItemId(int position)
        {
            return long.MinValue;
        }

        /// <summary>
        /// Inflates a row on first use and stores its views in a ViewHolder; recycled rows reuse
        /// those views.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView txtTitle;
            ImageView imgAvanti;
            if (convertView == null)
            {
                convertView = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.custom_info_menu_center, parent, false);
                txtTitle = (TextView)convertView.FindViewById(Resource.Id.txtTitle);
                imgAvanti = (ImageView)convertView.FindViewById(Resource.Id.imgAvanti);
                // The handler is attached once per inflated view and reads the position from Tag,
                // so a recycled row reports its current index.
                imgAvanti.Click += (sender, e) =>
                {
                    ItemClick((int)((ImageView)sender).Tag, null);
                };
                convertView.Tag = new ViewHolder(txtTitle, imgAvanti);
            }
            else
            {
                ViewHolder view = (ViewHolder)convertView.Tag;
                txtTitle = view.TitleView;
                imgAvanti = view.AvantiImage;
            }

            // Refreshed on every bind, so the arrow always carries the row now shown.
            imgAvanti.Tag = position; //for click event
            txtTitle.Text = items[position].DsCenterDescription;

            return convertView;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public readonly TextView TitleView;
            public readonly ImageView AvantiImage;
            public ViewHolder(TextView TitleView, ImageView AvantiImage)
            {
                this.TitleView = TitleView;
                this.AvantiImage = AvantiImage;
            }
        }
        //Agreguje un artikal u listu 
        public void AddItem(CenterInfo bo)
        {
            items.Add(bo);
        }
        public void RemoveItem(CenterInfo bo)
        {
            items.Remove(bo);
        }

        /// <summary>
        /// Linear search for the first item whose GetValue(titleField) equals value; returns null
        /// when none match.
        /// </summary>
        public CenterInfo FindByValue(string value)
        {
            foreach (CenterInfo item in items)
            {
                if (item.GetValue(titleField) == value)
                    return item;
            }
            return null;
        }
    }

}
