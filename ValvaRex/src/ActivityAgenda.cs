/*
 * Shows one day's agenda as a single list of started, confirmed and, when the toggle allows, done
 * events, and lets the user move between days, filter the list and act on its entries. Day
 * changes, the toggle and most actions run LoadAllLists to fetch the three status lists for
 * CurrentFilterDate, then LoadList to merge and order them. Assigning ListedEvents raises
 * ListFiltered, whose handler RefreshList pushes the result into the adapter. Model, customer and
 * barcode searches narrow the loaded lists in place, so the next LoadAllLists restores them.
 * OnResume syncs, replays locally finished events onto the lists when not synched, and honours
 * SuppressOnResume so a search result survives a return from another screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Views.InputMethods;
using Android.Content.PM;
using Android.Content.Res;

using Android.OS;
using Android.Support.V4.Widget;
using Android.Views.Animations;
using Android.Graphics;
using Android.Graphics.Drawables;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Utils.DateTimes;
using TaltaTor.Core.Business;
using TaltaTor.Core.Base;
using ValvaRex.Base;
using ValvaRex.Enums;
using ValvaRex.Enums.Settings.CustomSettings;
using CustomSettingValues = ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Utils;
using ValvaRex.Adapters;
using ValvaRex.Enums.Model;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Core.Interfaces.Multiscan;
using ValvaRex.Core.Multiscan;
using ValvaRex.Multiscan;

namespace ValvaRex
{
    /// <summary>
    /// SingleTask launch mode sends later launches to this instance through OnNewIntent instead of
    /// creating a new one. The declared configuration changes keep the activity alive across
    /// rotation, so the loaded lists survive it. The class also acts as the gesture listener for
    /// day swipes and as the form that supplies a multiscan manager.
    /// </summary>
    [Activity(Name = "com.ValvaRex.ValvaRex.ActivityAgenda", LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "")]
    public class ActivityAgenda : AbstractActivityAgenda, GestureDetector.IOnGestureListener, IMultiscanLauncherForm
    {
        /// <summary>
        /// Eventi filtrati mostrati nella lista
        /// </summary>
        private List<EventInfo> _ListedEvents;
        /// <summary>
        /// Confirmed events of the day, taken from AllDayEvents by FilterEvents and narrowed
        /// further by model, customer or barcode searches. MergeLists reads it, so it must be set
        /// before a merge; LoadList does this.
        /// </summary>
        private List<EventInfo> FilteredConfirmedEvents { get; set; }
        /// <summary>
        /// Started events of the day, null until the first LoadPendingEvents. MergeLists throws on
        /// a null list, so LoadAllLists must run before LoadList. Searches replace it with a
        /// narrowed copy.
        /// </summary>
        private List<EventInfo> PendingEvents { get; set; }
        /// <summary>
        /// Done events of the day. LoadAllLists empties it when ShowClosed is off and fills it
        /// through LoadCompletedEvents otherwise; GetManager also fills it when it is empty.
        /// </summary>
        private List<EventInfo> ClosedEvents { get; set; }
        /// <summary>
        /// Events fetched with the CONFIRMED status code, created empty so the filters and joins
        /// work before the first load. Searches read it but never replace it, which is why each new
        /// search starts again from the full confirmed set.
        /// </summary>
        private List<EventInfo> AllDayEvents = new List<EventInfo>();

        /// <summary>
        /// The customer search, and a photo-scanner barcode search that matches more than one
        /// event, set this flag so the next OnResume skips syncing and reloading and the narrowed
        /// list stays on screen. OnResume clears it in its finally block, so one search suppresses
        /// exactly one resume.
        /// </summary>
        private bool SuppressOnResume;

        /// <summary>
        /// Lista degli eventi filtrati mostrati a schermo
        /// </summary>
        private List<EventInfo> ListedEvents
        {
            get { return _ListedEvents; }
            set
            {
                // The store and the ListFiltered notification both run on the UI thread because
                // RefreshList touches the ListView, so callers may assign from any thread. On the
                // UI thread the action runs at once; otherwise it is queued.
                RunOnUiThread(() =>
                {
                    _ListedEvents = value;
                    OnListFilter(new EventArgs());
                });
            }
        }

        #region Controls

        /// <summary>
        /// Shows or hides the banner that describes the active search. A null or empty value hides
        /// the banner and clears its text. Otherwise the banner shows the translated lead-in
        /// followed by the prefix and the quoted value, so prefix Model and value pump read as the
        /// lead-in, then Model: "pump".
        /// </summary>
        private void searchStringLabelText(string prefix, string value)
        {
            RunOnUiThread(() =>
           {
               TextView txtSearchStringLabel = lytAgenda.FindViewById<TextView>(Resource.Id.textView_searchString);

               if (string.IsNullOrEmpty(value))
               {
                   txtSearchStringLabel.Visibility = ViewStates.Gone;
                   txtSearchStringLabel.Text = string.Empty;
               }
               else
               {
                   txtSearchStringLabel.Visibility = ViewStates.Visible;
                   txtSearchStringLabel.Text = App.Instance.Lang.GetTranslation("Filtering for") + " " + prefix + ": \"" + value + "\"";
               }
           });
        }

        /// <summary>
        /// The dialog's DatePicker is the only store of the selected day: CurrentFilterDate reads
        /// and writes it. InitUIObjects must create the dialog before anything else touches the
        /// date.
        /// </summary>
        private DatePickerDialog _MenuDatePicker;

        /// <summary>
        /// Reading returns the picker's date at once. Writing is posted to the UI thread, so from a
        /// background thread the new value is not visible until that post runs. The setter
        /// subtracts 1 from the month because the picker counts months from 0, and it refreshes the
        /// label from what the picker holds after the update rather than from value.
        /// </summary>
        private DateTime CurrentFilterDate
        {
            get
            {
                return _MenuDatePicker.DatePicker.DateTime;
            }
            set
            {
                RunOnUiThread(() =>
                {
                    _MenuDatePicker.DatePicker.UpdateDate(value.Year, value.Month - 1, value.Day);
                    lytAgenda
                        .FindViewById<TextView>(Resource.Id.eventdate)
                        .Text = _MenuDatePicker.DatePicker.DateTime.ToShortDateString();
                });
            }
        }

        /// <summary>
        /// True when the closed-events toggle is ticked; InitAgendaSettings forces it on for the
        /// Always mode and off for the Never mode.
        /// </summary>
        private bool ShowClosed
        {
            get { return _ShowClosedCheck.Checked; }
        }

        private View lytAgenda;
        private ListView _EventsList;
        private CheckBox _ShowClosedCheck;
        private TextView _ShowClosedText;
        private ImageView _LeftArrow;
        private ImageView _RightArrow;

        /// <summary>
        /// OnListFilter raises this event each time ListedEvents is assigned; InitHandlers attaches
        /// RefreshList to it.
        /// </summary>
        private event EventHandler ListFiltered;

        /// <summary>
        /// Touch events reach GestureManager through OnTouchEvent. Its fling callback is handed to
        /// Swiper, whose swipe events InitHandlers wires to the day navigation.
        /// </summary>
        private GestureDetector GestureManager;
        private SwipeManager Swiper;

        /// <summary>
        /// Builds the view tree and controls; it must run before InitHandlers and SetView, which
        /// use the fields it sets. The picker starts on today, with the month reduced by 1 for the
        /// picker's zero-based months, and shows a calendar instead of spinners.
        /// </summary>
        private void InitUIObjects()
        {
            lytAgenda = this.LayoutInflater.Inflate(Resource.Layout.Agenda, null);

            _MenuDatePicker = new DatePickerDialog(this, OnSearchCalendarCallback, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
            _MenuDatePicker.DatePicker.SpinnersShown = false;
            _MenuDatePicker.DatePicker.CalendarViewShown = true;

            // The label reads the date back through the property, so it matches the picker from
            // the start. Tapping the label opens the dialog, whose callback is
            // OnSearchCalendarCallback.
            lytAgenda.FindViewById<TextView>(Resource.Id.eventdate).Text = CurrentFilterDate.ToShortDateString();
            lytAgenda.FindViewById<TextView>(Resource.Id.eventdate).Click += (s, e) => _MenuDatePicker.Show();

            _ShowClosedCheck = lytAgenda.FindViewById<CheckBox>(Resource.Id.agenda_show_completed);
            _ShowClosedText = lytAgenda.FindViewById<TextView>(Resource.Id.txvAgendaShowCompleted);

            _LeftArrow = lytAgenda.FindViewById<ImageView>(Resource.Id.agenda_left);
            _RightArrow = lytAgenda.FindViewById<ImageView>(Resource.Id.agenda_right);

            _LeftArrow.Click += PreviousDay;
            _RightArrow.Click += NextDay;

            _ShowClosedText.Text = MPApp.Instance.Lang.GetTranslation("Show closed events");
            // Ticking or unticking the toggle reloads all three lists, so done events are fetched
            // or dropped, then rebuilds the merged list. It also clears the search banner, because
            // the reload discards any search narrowing.
            _ShowClosedCheck.CheckedChange += async (sender, e) =>
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                try
                {
                    await LoadAllLists();
                    await LoadList();
                    searchStringLabelText(string.Empty, string.Empty);
                }
                catch (Exception EmEx)
                {
                    ManageException(EmEx);
                }
                finally
                {
                    HideInfoPanel();
                }
            };

            _EventsList = lytAgenda.FindViewById<ListView>(Resource.Id.agendaList);
            // The adapter starts empty; RefreshList fills it whenever ListedEvents changes.
            _EventsList.Adapter = new EventInfoAdapter(this, _EventsList);

            GestureManager = new GestureDetector(this);
            Swiper = new SwipeManager();
        }

        #endregion

        /// <summary>
        /// Applies the ClosedEventsMode setting to the toggle and runs at the end of every
        /// OnResume. Setting Checked to the value it already has raises no CheckedChange, so a
        /// reload happens only when the mode actually flips the toggle.
        /// </summary>
        private void InitAgendaSettings()
        {
            // The cast throws InvalidCastException if the settings provider does not implement
            // this interface; OnResume's catch then reports it.
            var AgSettings = (TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider)App.Instance.CustomSettingsProvider;

            // Never unchecks and hides the closed-events toggle, Always checks and hides it,
            // and OnRequest shows it. Changing Checked here raises CheckedChange, which reloads the
            // lists.
            if (AgSettings.DeviceAgendaSettings.ClosedEventsMode == CustomSettingValues.AgendaClosedEventsMode.Never)
            {
                _ShowClosedCheck.Checked = false;
                _ShowClosedCheck.Visibility = ViewStates.Gone;
                _ShowClosedText.Visibility = ViewStates.Gone;
            }
            else if (AgSettings.DeviceAgendaSettings.ClosedEventsMode == CustomSettingValues.AgendaClosedEventsMode.OnRequest)
            {
                _ShowClosedCheck.Visibility = ViewStates.Visible;
                _ShowClosedText.Visibility = ViewStates.Visible;
            }
            else if (AgSettings.DeviceAgendaSettings.ClosedEventsMode == CustomSettingValues.AgendaClosedEventsMode.Always)
            {
                _ShowClosedCheck.Checked = true;
                _ShowClosedCheck.Visibility = ViewStates.Gone;
                _ShowClosedText.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Attaches the list, swipe and adapter handlers. A long press and the adapter's OpenMenu
        /// both open the same popup. Calling this method twice would attach every handler twice.
        /// </summary>
        private void InitHandlers()
        {
            ListFiltered += RefreshList;

            _EventsList.ItemClick += OnListItemClick;
            _EventsList.ItemLongClick += ShowListPopup;

            Swiper.SwipeLeft += NextDay;
            Swiper.SwipeRight += PreviousDay;

            ((EventInfoAdapter)_EventsList.Adapter).OpenMenu += ShowListPopup;
        }

        /// <summary>
        /// ClosedEvents starts empty, not null, so GetManager's count check and the first
        /// LoadAllLists can run before any load.
        /// </summary>
        private void InitComponents()
        {
            ClosedEvents = new List<EventInfo>();
        }

        #region LOAD

        /// <summary>
        /// Loads the selected day's planned events
        /// </summary>
        private async Task LoadAllDayEvents()
        {
            // Runs the query for CONFIRMED events of the current center, user and
            // CurrentFilterDate on a pool thread, and replaces AllDayEvents when it finishes.
            await Task.Run(() =>
            {
                AllDayEvents = EventInfo.GetEventInfos(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, CurrentFilterDate, TEventStatus.CONFIRMED.ToString(), App.Instance.CustomSettingsProvider);
            });
        }

        /// <summary>
        /// Loads the selected day's pending events
        /// </summary>
        private async Task LoadPendingEvents()
        {
            PendingEvents = await GetPendingEvents();
        }


        /// <summary>
        /// Each Get method runs the same query with a different status code, here STARTED. The
        /// matching Load method stores the result in its field after the await.
        /// </summary>
        private Task<List<EventInfo>> GetPendingEvents()
        {
            return Task.Run(() =>
            {
                return EventInfo.GetEventInfos(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, CurrentFilterDate, TEventStatus.STARTED.ToString(), App.Instance.CustomSettingsProvider);
            });
        }


        /// <summary>
        /// Loads the selected day's completed events
        /// </summary>
        private async Task LoadCompletedEvents()
        {
            ClosedEvents = await GetCompletedEvents();
        }

        /// <summary>
        /// The same query with the DONE status code.
        /// </summary>
        private Task<List<EventInfo>> GetCompletedEvents()
        {
            return Task.Run(() =>
            {
                return EventInfo.GetEventInfos(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, CurrentFilterDate, TEventStatus.DONE.ToString(), App.Instance.CustomSettingsProvider);
            });
        }

        /// <summary>
        /// Refreshes the three source lists for CurrentFilterDate in sequence: confirmed, then
        /// started, then done only when the toggle is on. With the toggle off, ClosedEvents is
        /// emptied so MergeLists adds nothing from it. The screen is not touched; LoadList must
        /// follow to show the result.
        /// </summary>
        private async Task LoadAllLists()
        {
            await LoadAllDayEvents();
            await LoadPendingEvents();

            if (ShowClosed)
                await LoadCompletedEvents();
            else
                ClosedEvents?.Clear();
        }

        /// <summary>
        /// Rebuilds FilteredConfirmedEvents from the full AllDayEvents, which drops any earlier
        /// search narrowing of confirmed events, then merges and orders the three lists and
        /// publishes them through ListedEvents. For example, 2 started, 3 confirmed and 1 done
        /// event give a six-entry list.
        /// </summary>
        private async Task LoadList()
        {
            FilteredConfirmedEvents = FilterEvents(TEventStatus.CONFIRMED.ToString());

            List<EventInfo> tempList = await MergeLists();
            // The ListedEvents setter also posts to the UI thread, so the assignment ends up there
            // either way.
            RunOnUiThread(() =>
            {
                ListedEvents = tempList;
            });
        }

        #endregion

        /// <summary>
        /// Builds the screen once; if the base call has already finished the activity, nothing else
        /// is set up. The launching intent goes through OnNewIntent, so a notification's date extra
        /// applies on the first start as well as on later deliveries. Lists are not loaded here.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                if (IsFinishing)
                    return;

                InitComponents();

                InitUIObjects();
                InitHandlers();

                SetView(lytAgenda);

                OnNewIntent(Intent);
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
        }

        /// <summary>
        /// Does the resume work unless a search set SuppressOnResume. When SyncOnResume reports not
        /// synched, or throws, the events listed in the intent's UiEventDoneList extra are applied
        /// to the in-memory lists before LoadList rebuilds the screen. When sync reports success,
        /// this method does not reload the lists. InitAgendaSettings runs on every resume,
        /// suppressed or not.
        /// </summary>
        protected async override void OnResume()
        {
            base.OnResume();
            try
            {
                if (SuppressOnResume == false)
                {
                    ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                    bool isSynched = false;

                    // When sync fails, the local done list is still applied and the list rebuilt,
                    // so the screen reflects work finished offline. The exception is then rethrown
                    // so the outer catch reports it, which also skips the badge and PDF steps.
                    try
                    {
                        isSynched = await SyncOnResume();
                    }
                    catch (Exception syncException)
                    {
                        var uiEventDoneListAsString = Intent.GetStringArrayListExtra("UiEventDoneList");
                        // Each extra string is parsed as a Guid, and a malformed string throws
                        // FormatException. A missing extra gives an empty list, and
                        // ManageEventsWhenNotSynched then does a full LoadAllLists instead.
                        List<Guid> tempListUiDone = uiEventDoneListAsString == null ? new List<Guid>() : uiEventDoneListAsString.Select(s => new Guid(s)).ToList();

                        await ManageEventsWhenNotSynched(tempListUiDone);

                        await LoadList();

                        throw syncException;
                    }


                    //Event done while not synched
                    if (!isSynched)
                    {

                        //get data range from remote params
                        DateTime minDate = await Task.Run(() => { return DateTime.Now.Date.AddDays(-((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ConfirmedEventsBackDaysVisibility); });
                        // The allowed range runs from today minus
                        // ConfirmedEventsBackDaysVisibility to today plus
                        // ConfirmedEventsForwardDaysVisibility. With 7 and 14, the picker spans
                        // seven days back to fourteen days ahead.
                        DateTime maxDate = await Task.Run(() => { return DateTime.Now.Date.AddDays(((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ConfirmedEventsForwardDaysVisibility); });
                        DateTime selectedDate = CurrentFilterDate;

                        // The bounds are written in two passes: first both are set to the range
                        // shifted five years back, then MaxDate and MinDate get the real values,
                        // in that order. Each value is converted to milliseconds for the picker.
                        _MenuDatePicker.DatePicker.MinDate = DateTimes.GetMillisecondsFromUnixMinDate(minDate.AddYears(-5));
                        _MenuDatePicker.DatePicker.MaxDate = DateTimes.GetMillisecondsFromUnixMinDate(maxDate.AddYears(-5));
                        _MenuDatePicker.DatePicker.MaxDate = DateTimes.GetMillisecondsFromUnixMinDate(maxDate);
                        _MenuDatePicker.DatePicker.MinDate = DateTimes.GetMillisecondsFromUnixMinDate(minDate);

                        // Keeps the chosen day when it lies inside the new range and otherwise
                        // falls back to today; the setter also refreshes the date label.
                        if (selectedDate < minDate || selectedDate > maxDate)
                            CurrentFilterDate = DateTime.Now.Date;
                        else
                            CurrentFilterDate = selectedDate;

                        searchStringLabelText(string.Empty, string.Empty);

                        var uiEventDoneListAsString = Intent.GetStringArrayListExtra("UiEventDoneList");
                        List<Guid> tempListUiDone = uiEventDoneListAsString == null ? new List<Guid>() : uiEventDoneListAsString.Select(s => new Guid(s)).ToList();

                        await ManageEventsWhenNotSynched(tempListUiDone);

                        await LoadList();
                    }

                    await SetNotSynchronizedInstanceBadge();
                    await DownloadPdfOnResume();
                }

                InitAgendaSettings();
            }

            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                // The wait panel stays up while the synchronizer is still working and is hidden
                // here otherwise. SuppressOnResume is cleared on every exit path.
                if (!App.Instance.Synchronizer.IsWorking)
                    HideInfoPanel();

                SuppressOnResume = false;
            }
        }


        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Returns the AllDayEvents entries whose status code equals cdStatus, as a new list;
        /// LoadList calls it with CONFIRMED.
        /// </summary>
        private List<EventInfo> FilterEvents(string cdStatus)
        {
            return AllDayEvents.OfType<EventInfo>().Where(x => cdStatus == x.CdStatusCode).ToList();
        }

        /// <summary>
        /// Adds a case-insensitive title match on top of the status filter, so DsModel "pump" keeps
        /// a title "Water PUMP".
        /// </summary>
        private List<EventInfo> FilterEvents(string DsModel, string cdStatus)
        {
            var list = FilterEvents(cdStatus);

            return list.Where(x => x.DsTitle.ToLower().Contains(DsModel.ToLower())).ToList();
        }

        /// <summary>
        /// Concatenates started, confirmed and done events, in that order, into a new list and
        /// passes it to OrderEventList. All three fields must be non-null, because AddRange throws
        /// on null.
        /// </summary>
        private Task<List<EventInfo>> MergeLists()
        {
            List<EventInfo> tempListedEvents = new List<EventInfo>();
            tempListedEvents.AddRange(PendingEvents);
            tempListedEvents.AddRange(FilteredConfirmedEvents);
            tempListedEvents.AddRange(ClosedEvents);

            return OrderEventList(tempListedEvents);

        }


        /// <summary>
        /// If the picker is not shown, the callback returns without reloading. By the time it runs,
        /// the picker already holds the chosen day, so the label and the loads read that day
        /// through CurrentFilterDate. The banner is cleared because the reload drops search
        /// narrowing.
        /// </summary>
        private async void OnSearchCalendarCallback(object sender, Android.App.DatePickerDialog.DateSetEventArgs e)
        {
            DatePicker datePicker = sender as DatePicker;

            if (datePicker.IsShown == false)
                return;

            lytAgenda
                .FindViewById<TextView>(Resource.Id.eventdate)
                .Text = CurrentFilterDate.ToShortDateString();
            searchStringLabelText(string.Empty, string.Empty);

            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await LoadAllLists();
                await LoadList();
            }

            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Model search. Confirmed events are filtered again from the full AllDayEvents, but
        /// started and done events are filtered from their current, possibly already narrowed,
        /// lists. Consecutive searches therefore narrow those two lists cumulatively until the next
        /// LoadAllLists. Titles are compared lower-cased, so "pump" matches "Water Pump".
        /// </summary>
        protected async override void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e)
        {
            base.OnSearchCallback(sender, e);

            FilteredConfirmedEvents = FilterEvents(e.SearchString, TEventStatus.CONFIRMED.ToString());
            PendingEvents = PendingEvents.Where(ev => ev.DsTitle.ToLower().Contains(e.SearchString.ToLower())).ToList();
            ClosedEvents = ClosedEvents.Where(ev => ev.DsTitle.ToLower().Contains(e.SearchString.ToLower())).ToList();

            ListedEvents = await MergeLists();

            searchStringLabelText(App.Instance.Lang.GetTranslation("Model"), e.SearchString);
        }

        /// <summary>
        /// Handles the customer picker's result; any result other than Ok is ignored. The
        /// customer's events are matched by UiEvent against the loaded lists. Exactly one started
        /// or confirmed match opens its instance directly; exactly one done match narrows the list
        /// to it and offers modify or redo; any other count, including zero, shows the matches.
        /// SuppressOnResume is then set so the coming OnResume keeps this list.
        /// </summary>
        protected override async Task OnSearchCustomerCallback(object sender, OnActivityResultEventArgs e)
        {
            if (e.ResultCode == Result.Ok)
            {
                try
                {
                    ShowInfoPanelWait("Please wait loading data".translate());

                    Guid pickedCustomerRevUi = new Guid(e.Data.GetStringExtra("PickedCustomerUi"));

                    // The customer is looked up among the current center's customers by
                    // UiRevEntity. When none matches, the null result throws on the next line and
                    // the catch reports it.
                    EntityInfo ClientInfo = EntityInfo.GetListOfCustomerWithFilter(string.Empty, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, "C", Guid.Empty).Where(row => row.UiRevEntity == pickedCustomerRevUi).FirstOrDefault();
                    string searchPrefix = App.Instance.Lang.GetTranslation("Customer");
                    // The banner shows first and last name for a person and the business name
                    // otherwise.
                    string customerNameDescription = ClientInfo.IsPerson ? ClientInfo.TxFirstName + " " + ClientInfo.TxLastName : ClientInfo.DsBusinessName;

                    
                    List<Guid> temp = EventInfo.GetEventsUI(pickedCustomerRevUi);

                    List<EventInfo> plannedList = new List<EventInfo>();
                    List<EventInfo> pendingList = new List<EventInfo>();
                    List<EventInfo> closedList = new List<EventInfo>();
                    List<EventInfo> allList = new List<EventInfo>();

                    // Join keeps each list's events whose UiEvent appears among the customer's
                    // event IDs, in the list's order. An ID that appears twice in temp yields its
                    // event twice.
                    plannedList = AllDayEvents.Join(temp, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();
                    pendingList = PendingEvents.Join(temp, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();
                    closedList = ClosedEvents.Join(temp, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                    allList.AddRange(plannedList);
                    allList.AddRange(pendingList);
                    allList.AddRange(closedList);

                    //if is open an closed is opne, start instance directly
                    if (allList.Count() == 1)
                    {
                        var eventInfoToModify = allList.FirstOrDefault();

                        // The status is compared here through the integer IdEventStatus, while the
                        // load filters compare the CdStatusCode strings.
                        if (eventInfoToModify.IdEventStatus == (int)TEventStatus.STARTED || eventInfoToModify.IdEventStatus == (int)TEventStatus.CONFIRMED)
                        {
                            await InstanceStarter.StartAgendaInstance<ActivityAgenda>(this, typeof(ActivityAgenda), eventInfoToModify.UiEvent);
                        }

                        else if (eventInfoToModify.IdEventStatus == (int)TEventStatus.DONE)
                        {
                            FilteredConfirmedEvents = plannedList;
                            PendingEvents = pendingList;
                            ClosedEvents = closedList;

                            // Waits synchronously for the ordered merge before publishing it.
                            Task<List<EventInfo>> mergeTask = MergeLists();
                            mergeTask.Wait();

                            ListedEvents = mergeTask.Result;

                            searchStringLabelText(searchPrefix, customerNameDescription);
                            ModifyOrRedoDialog(eventInfoToModify, ModifyOrRedoDialogModifyCallback, ModifyOrRedoDialogRedoCallback);
                        }
                    }
                    else
                    {
                        FilteredConfirmedEvents = plannedList;
                        PendingEvents = pendingList;
                        ClosedEvents = closedList;

                        var mergeTask = MergeLists();
                        mergeTask.Wait();

                        ListedEvents = mergeTask.Result;


                        searchStringLabelText(searchPrefix, customerNameDescription);
                    }


                    SuppressOnResume = true;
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
        }

        /// <summary>
        /// Barcode search follows the same single-match rules as the customer search and passes the
        /// scanned data on when it starts an instance. SuppressOnResume is set only when the scan
        /// came from the photo scanner and matched more than one event. A scan with no match at all
        /// goes to CheckAndStartModelAutomatically.
        /// </summary>
        protected override async Task OnSearchBarcodeCallback(object sender, TaltaTor.Core.Barcode.BarcodeScannerEventArgs e)
        {
            try
            {
                ShowInfoPanelWait("Please wait loading data".translate());
                await base.OnSearchBarcodeCallback(sender, e);

                List<Guid> temp = EventInfo.GetEventsUI(e.Data);

                List<EventInfo> plannedList = new List<EventInfo>();
                List<EventInfo> pendingList = new List<EventInfo>();
                List<EventInfo> closedList = new List<EventInfo>();
                List<EventInfo> tempListedEvents = new List<EventInfo>();

                plannedList = AllDayEvents.Join(temp, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();
                pendingList = PendingEvents.Join(temp, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();
                closedList = ClosedEvents.Join(temp, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                tempListedEvents.AddRange(plannedList);
                tempListedEvents.AddRange(pendingList);
                tempListedEvents.AddRange(closedList);

                if (tempListedEvents.Count() == 1)
                {
                    var eventInfoToModify = tempListedEvents.FirstOrDefault(x => true);

                    if (eventInfoToModify.IdEventStatus == (int)TEventStatus.STARTED || eventInfoToModify.IdEventStatus == (int)TEventStatus.CONFIRMED)
                    {
                        await InstanceStarter.StartAgendaInstance<ActivityAgenda>(this, typeof(ActivityAgenda), eventInfoToModify.UiEvent, e.Data);
                    }

                    else if (eventInfoToModify.IdEventStatus == (int)TEventStatus.DONE)
                    {
                        FilteredConfirmedEvents = plannedList;
                        PendingEvents = pendingList;
                        ClosedEvents = closedList;

                        Task<List<EventInfo>> wait = MergeLists();
                        wait.Wait();

                        ListedEvents = wait.Result;
                        searchStringLabelText(App.Instance.Lang.GetTranslation("Barcode"), e.Data);
                        ModifyOrRedoDialog(eventInfoToModify, ModifyOrRedoDialogModifyCallback, ModifyOrRedoDialogRedoCallback);
                    }
                }
                else
                {
                    FilteredConfirmedEvents = plannedList;
                    PendingEvents = pendingList;
                    ClosedEvents = closedList;

                    Task<List<EventInfo>> wait = MergeLists();
                    wait.Wait();

                    ListedEvents = wait.Result;
                    searchStringLabelText(App.Instance.Lang.GetTranslation("Barcode"), e.Data);
                }

                if (e.FromPhotoScanner == true && tempListedEvents.Count() > 1)
                {
                    SuppressOnResume = true;
                }

                //CHECK AND START MODEL AUTOMATICALLY WITH A SIGNLE BARCODE RESULT
                if (tempListedEvents.Count() == 0)
                    await CheckAndStartModelAutomatically(e, typeof(ActivityAgenda));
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

        /// <summary>
        /// Clean result
        /// </summary>
        protected async override void OnCleanCallback(object sender, EventArgs e)
        {
            // Resets the day to today and clears the banner before reloading. When this runs on
            // the UI thread, the setter applies at once, so the loads query today.
            base.OnCleanCallback(sender, e);

            CurrentFilterDate = DateTime.Now.Date;
            searchStringLabelText(string.Empty, string.Empty);
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await LoadAllLists();
                await LoadList();
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// After a sync, computes the allowed date range off the UI thread, applies it to the
        /// picker on the UI thread using the same rules as OnResume, and reloads the lists. The
        /// wait panel is hidden here only when loading fails; on success it is left as it is.
        /// </summary>
        protected async override Task OnAfterSync(object sender, EventArgs e)
        {

            DateTime minDate = await Task.Run(() => { return DateTime.Now.Date.AddDays(-((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ConfirmedEventsBackDaysVisibility); });
            DateTime maxDate = await Task.Run(() => { return DateTime.Now.Date.AddDays(((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ConfirmedEventsForwardDaysVisibility); });

            RunOnUiThread(() =>
            {
                DateTime selectedDate = CurrentFilterDate;

                _MenuDatePicker.DatePicker.MinDate = DateTimes.GetMillisecondsFromUnixMinDate(minDate.AddYears(-5));
                _MenuDatePicker.DatePicker.MaxDate = DateTimes.GetMillisecondsFromUnixMinDate(maxDate.AddYears(-5));
                _MenuDatePicker.DatePicker.MaxDate = DateTimes.GetMillisecondsFromUnixMinDate(maxDate);
                _MenuDatePicker.DatePicker.MinDate = DateTimes.GetMillisecondsFromUnixMinDate(minDate);

                if (selectedDate < minDate || selectedDate > maxDate)
                    CurrentFilterDate = DateTime.Now.Date;
                else
                    CurrentFilterDate = selectedDate;

                searchStringLabelText(string.Empty, string.Empty);
            });

            try
            {
                await LoadAllLists();
                await LoadList();
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
                HideInfoPanel();
            }
        }

        #region Refresh List on Filter

        /// <summary>
        /// The delegate is copied before the test, so a handler removed between the test and the
        /// call cannot cause a null invocation.
        /// </summary>
        private void OnListFilter(EventArgs e)
        {
            EventHandler handler = ListFiltered;
            if (handler != null)
                handler(this, e);
        }


        /// <summary>
        /// Pushes the new list to the adapter together with the ShowDateAndTimeOnEvent setting,
        /// then clears checked rows so no selection carries over to entries at shifted positions.
        /// It reads the list from the sender, which OnListFilter always passes as this activity.
        /// </summary>
        private void RefreshList(object sender, EventArgs e)
        {
            try
            {
                ((EventInfoAdapter)_EventsList.Adapter).UpdateListItem((sender as ActivityAgenda)._ListedEvents, (((IDeviceAgendaSettingsProvider)App.Instance.CustomSettingsProvider).DeviceAgendaSettings.ShowDateAndTimeOnEvent));
                _EventsList.ClearChoices();
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
        }

        #endregion

        #region List Handlers

        /// <summary>
        /// Asks for confirmation before aborting, and No does nothing. Yes aborts the pressed entry
        /// and then reloads all lists so the screen shows the change.
        /// </summary>
        protected override void OnPopupMenuDeleteClick(Tuple<ListView, int> SenderCouple)
        {
            try
            {
                AlertDialog.Builder Dialog = new AlertDialog.Builder(this);
                AlertDialog WarningDialog = Dialog.Create();
                WarningDialog.SetTitle(App.Instance.Lang.GetTranslation("Delete"));
                WarningDialog.SetMessage(App.Instance.Lang.GetTranslation("Do you want to abort this event and every instance related to it?"));
                WarningDialog.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), (s, e) => { });
                WarningDialog.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), async (s, ev) =>
                 {
                     try
                     {
                         ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                         await OnDeleteDialogClick(SenderCouple, new DialogClickEventArgs((int)DialogButtonType.Positive));
                         await LoadAllLists();
                         await LoadList();
                     }
                     catch (Exception EmEx)
                     {
                         ManageException(EmEx);
                     }
                     finally
                     {
                         HideInfoPanel();
                     }
                 });
                WarningDialog.Show();
            }
            catch (Exception exc)
            {
                ManageException(exc);
            }
        }

        /// <summary>
        /// Casts the sender back to the list and position pair, takes the entry at that position
        /// and aborts it on a pool thread. Failures are reported here and not rethrown, so the
        /// caller's reload still runs.
        /// </summary>
        private async Task OnDeleteDialogClick(object sender, DialogClickEventArgs e)
        {
            {
                Tuple<ListView, int> SenderCouple;
                try
                {
                    SenderCouple = (Tuple<ListView, int>)sender;
                    await Task.Run(() =>
                    {
                        AbortEvent(((SenderCouple.Item1.GetItemAtPosition(SenderCouple.Item2)).NETCast<EventInfo>()));
                    });
                }
                catch (Exception exc)
                {
                    ManageException(exc);
                }
            }
        }

        /// <summary>
        /// Same confirmation flow as delete, but for redo. OnRedoDialogClick reloads the lists
        /// itself, and the Yes handler reloads them again afterwards.
        /// </summary>
        protected override void OnPopupMenuRedoClick(Tuple<ListView, int> SenderCouple)
        {
            try
            {
                AlertDialog.Builder Dialog = new AlertDialog.Builder(this);
                AlertDialog WarningDialog = Dialog.Create();
                WarningDialog.SetTitle(App.Instance.Lang.GetTranslation("Redo"));
                WarningDialog.SetMessage(App.Instance.Lang.GetTranslation("Do you want to redo this event and abort every instance related to it?"));
                WarningDialog.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), (s, ev) => { });
                WarningDialog.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), async (s, ev) =>
                 {
                     try
                     {
                         ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                         await OnRedoDialogClick(SenderCouple, new DialogClickEventArgs((int)DialogButtonType.Positive));
                         await LoadAllLists();
                         await LoadList();
                     }
                     catch (Exception EmEx)
                     {
                         ManageException(EmEx);
                     }
                     finally
                     {
                         HideInfoPanel();
                     }
                 });
                WarningDialog.Show();
            }
            catch (Exception e)
            {
                ManageException(e);
            }
        }

        /// <summary>
        /// Redoes the entry at the pair's position on a pool thread, then reloads. Like
        /// OnDeleteDialogClick, it reports its own exceptions instead of rethrowing them.
        /// </summary>
        private async Task OnRedoDialogClick(object sender, DialogClickEventArgs e)
        {
            Tuple<ListView, int> SenderCouple;
            try
            {
                SenderCouple = (Tuple<ListView, int>)sender;
                await Task.Run(() =>
                {
                    RedoEventInfo(((SenderCouple.Item1.GetItemAtPosition(SenderCouple.Item2)).NETCast<EventInfo>()));
                });
                await LoadAllLists();
                await LoadList();
            }

            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
        }

        /// <summary>
        /// Opens the pressed entry's instance. The start is dispatched on the UI thread and not
        /// awaited, so the finally block hides the wait panel without waiting for the start to
        /// finish.
        /// </summary>
        protected override void OnPopupMenuModifyClick(Tuple<ListView, int> SenderCouple)
        {
            EventInfo eventInfoToModify;

            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                eventInfoToModify = ((SenderCouple.Item1.GetItemAtPosition(SenderCouple.Item2)).NETCast<EventInfo>());
                RunOnUiThread(async () => await InstanceStarter.StartAgendaInstance<ActivityAgenda>(this, typeof(ActivityAgenda), eventInfoToModify.UiEvent));
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        #endregion

        #region NEXT/PREV

        /// <summary>
        /// Moves one day forward unless that would pass today plus
        /// ConfirmedEventsForwardDaysVisibility; with 14, a picker already on today plus 14 stays
        /// put. Early returns still go through finally, so the wait panel is hidden on every path.
        /// </summary>
        private async void NextDay(object sender, EventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                DateTime prevFilter = CurrentFilterDate;
                DateTime dayToAdd = CurrentFilterDate.AddDays(1);

                if (dayToAdd > DateTime.Now.Date.AddDays(((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ConfirmedEventsForwardDaysVisibility))
                    return;

                CurrentFilterDate = dayToAdd;



                // When the picker's date is unchanged after the update, nothing is reloaded.
                if (prevFilter == CurrentFilterDate)
                    return;

                lytAgenda
                    .FindViewById<TextView>(Resource.Id.eventdate)
                    .Text = CurrentFilterDate.ToShortDateString();

                searchStringLabelText(string.Empty, string.Empty);
                await LoadAllLists();
                await LoadList();
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Mirror of NextDay: moves one day back, bounded by today minus
        /// ConfirmedEventsBackDaysVisibility, so with 7 it goes no earlier than seven days ago.
        /// </summary>
        private async void PreviousDay(object sender, EventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                DateTime prevFilter = CurrentFilterDate;
                DateTime dayToAdd = CurrentFilterDate.AddDays(-1);

                if (dayToAdd < DateTime.Now.Date.AddDays(-((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ConfirmedEventsBackDaysVisibility))
                    return;

                CurrentFilterDate = dayToAdd;

                if (prevFilter == CurrentFilterDate)
                    return;

                lytAgenda
                    .FindViewById<TextView>(Resource.Id.eventdate)
                    .Text = CurrentFilterDate.ToShortDateString();

                searchStringLabelText(string.Empty, string.Empty);
                await LoadAllLists();
                await LoadList();
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        #endregion

        #region HandleSwipe

        /// <summary>
        /// Every touch the activity receives goes to the gesture detector, which calls back the
        /// listener methods below.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            return GestureManager.OnTouchEvent(e);
        }

        /// <summary>
        /// Returning true claims the gesture, so the detector goes on to report a fling for it.
        /// </summary>
        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        /// <summary>
        /// Swiper decides whether the fling counts as a horizontal swipe. Its SwipeLeft leads to
        /// NextDay and its SwipeRight to PreviousDay.
        /// </summary>
        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return Swiper.OnSwipe(e1, e2, velocityX, velocityY);
        }

        public void OnLongPress(MotionEvent e)
        {

        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return true;
        }

        public void OnShowPress(MotionEvent e)
        {

        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// A notification's date extra selects that day. The string is parsed by Convert.ToDateTime
        /// with the current culture, and a value it cannot parse throws FormatException. Only the
        /// date is set here; nothing is reloaded.
        /// </summary>
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);

            if (IntentUtility.ComesFromNotify(intent) && intent.HasExtra("date"))
            {
                CurrentFilterDate = Convert.ToDateTime(intent.GetStringExtra("date"));
            }
        }

        /// <summary>
        /// Modify choice of the done-event dialog: opens the instance without awaiting it and hides
        /// the panel right after dispatch.
        /// </summary>
        private void ModifyOrRedoDialogModifyCallback(EventInfo eventInfo, Android.Content.DialogClickEventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                RunOnUiThread(async () => await InstanceStarter.StartAgendaInstance<ActivityAgenda>(this, typeof(ActivityAgenda), eventInfo.UiEvent));
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Redo choice: redoes the event on a pool thread, then reloads so the screen shows its new
        /// state.
        /// </summary>
        private async void ModifyOrRedoDialogRedoCallback(EventInfo eventInfo, Android.Content.DialogClickEventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                await Task.Run(() => RedoEventInfo(eventInfo));

                await LoadAllLists();
                await LoadList();
            }
            catch (Exception EmEx)
            {
                ManageException(EmEx);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        #region IMULTISCANMANAGER

        /// <summary>
        /// One launcher exists per activity instance and is exposed through Launcher for the
        /// multiscan form contract.
        /// </summary>
        IMultiscanLauncher laucherManager = new AndroidMultiscanLauncher();
        public IMultiscanLauncher Launcher => laucherManager;

        /// <summary>
        /// Builds a new agenda multiscan manager and feeds it the done events plus AllDayEvents;
        /// started events are not passed. When ClosedEvents is empty, the done events are fetched
        /// first even with the toggle off, so ClosedEvents then holds them until the next
        /// LoadAllLists empties it.
        /// </summary>
        public async Task<IMultiscanManager> GetManager()
        {
            IMultiscanManager manager = new AndroidAgendaMultiscanManager(this, typeof(ActivityAgenda));
            List<EventInfo> partialList = new List<EventInfo>();

            if (ClosedEvents.Count == 0)
                await LoadCompletedEvents();

            partialList.AddRange(ClosedEvents);
            partialList.AddRange(AllDayEvents);

            (manager as AgendaMultiscanManager).UpdateEvents(partialList);

            return manager;
        }

        #endregion IMULTISCANMANAGER

        #region OLD

        /// <summary>
        /// Replays events finished or started while not synched onto the in-memory lists, so
        /// LoadList can show their new state without a fresh per-day query. Each ID is handled
        /// synchronously with one read per ID, over a copy of the list. An empty ID list falls back
        /// to a full LoadAllLists.
        /// </summary>
        private async Task ManageEventsWhenNotSynched(List<Guid> listOfUiEventDone)
        {
            if (listOfUiEventDone.Count() > 0)
            {
                listOfUiEventDone.ToList().ForEach(uiEventDone =>
                {
                    // The event's current state, read here, decides the branch below; an event
                    // that is neither DONE nor STARTED is left alone.
                    EventInfo evtDone = EventInfo.GetEventInfo(uiEventDone);

                    #region COMPLETED

                    // A completed event is added to ClosedEvents only when closed events are shown
                    // and its instance ended within the last ClosedEventsValidityHours hours (later
                    // than now minus that many hours). It is then removed from the first list that
                    // holds it: planned, then pending, then closed.
                    if (evtDone.CdStatusCode == TEventStatus.DONE.ToString())
                    {
                        if (ShowClosed)
                        {
                            InstanceInfo instance = InstanceInfo.GetInstanceInfo(evtDone.UiInstance);

                            // With ClosedEventsValidityHours at 24, an instance that ended 3 hours
                            // ago is added and one that ended 30 hours ago is not. In both cases
                            // the event is still removed from the first list holding it.
                            if (instance.DtEnd > DateTime.Now.AddHours(-((IAdvancedDataDownloadSettingsProvider)App.Instance.CustomSettingsProvider).AdvancedDataDownloadSettings.ClosedEventsValidityHours))
                                ClosedEvents.Add(evtDone);
                        }

                        var eventWithId = AllDayEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                        if (eventWithId == null)
                        {
                            eventWithId = PendingEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                            if (eventWithId == null)
                            {
                                // The freshly added evtDone is excluded, so an older copy in
                                // ClosedEvents is removed while the new one stays. When no copy is
                                // found, Remove(null) just returns false.
                                eventWithId = ClosedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone && e != evtDone);
                                ClosedEvents.Remove(eventWithId);
                            }
                            else
                                PendingEvents.Remove(eventWithId);
                        }
                        else
                            AllDayEvents.Remove(eventWithId);
                    }

                    #endregion

                    #region PENDING

                    // A started event moves from the planned list to the pending list, and if it
                    // is already pending nothing changes. If it is in neither list, it is taken
                    // out of ClosedEvents, or the fetched copy is used when no closed copy exists.
                    if (evtDone.CdStatusCode == TEventStatus.STARTED.ToString())
                    {
                        var eventWithId = AllDayEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                        if (eventWithId == null)
                        {
                            eventWithId = PendingEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                            if (eventWithId == null)
                            {
                                eventWithId = ClosedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                                ClosedEvents.Remove(eventWithId);
                                PendingEvents.Add(eventWithId ?? evtDone);
                            }
                        }
                        else
                        {
                            AllDayEvents.Remove(eventWithId);
                            PendingEvents.Add(eventWithId);
                        }
                    }

                    #endregion
                });
            }
            else
                await LoadAllLists();
        }

        #endregion OLD
    }
}
