/*
 * Shows the current user's agenda events for the current center in one flat list, built from three
 * lists: confirmed events, started events (kept as pending) and done events (kept as completed).
 * Done events are loaded only while the closed-events check box is on. On each resume the activity
 * tries a sync, unless a one-shot flag says to skip that resume. After a failed or skipped sync,
 * events named in the intent's "UiEventDoneList" extra are moved between the in-memory lists;
 * otherwise every list is reloaded from storage. Title search, customer pick and barcode scan
 * narrow the lists in place and show a filter label, while popup actions abort or redo an event
 * and then reload. Every displayed list is the pending, confirmed and completed parts joined by
 * MergeLists and then passed through OrderEventList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Adapters;
using ValvaRex.Enums.Model;
using ValvaRex.Utils;
using ValvaRex.Multiscan;

using ValvaRex.Core.Multiscan;

using ValvaRex.Core.Interfaces.Multiscan;

namespace ValvaRex
{
    /// <summary>
    /// SingleTask keeps a single instance of this activity in its task, and the declared
    /// configuration changes let rotation and screen-size changes reach the running activity
    /// instead of recreating it, so the loaded lists survive a rotation.
    /// </summary>
    [Activity(Name = "com.ValvaRex.ValvaRex.ActivityNoGroupingAgenda", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "", LaunchMode = LaunchMode.SingleTask)]
    public class ActivityNoGroupingAgenda : AbstractActivityAgenda, IMultiscanLauncherForm
    {
        private View _InflatedView;
        private ListView _EventsList;
        private CheckBox _ClosedEventsCheck;
        private TextView _ClosedEventsLabel;
        private TextView _FilterLabel;

        /// <summary>
        /// Holds the CONFIRMED events as last loaded; title search writes its result to
        /// _FilteredConfirmedEvents and leaves this list whole, so each new title search starts
        /// again from every confirmed event.
        /// </summary>
        private List<EventInfo> _ConfirmedEvents = new List<EventInfo>();
        private List<EventInfo> _PendingEvents = new List<EventInfo>();
        private List<EventInfo> _CompletedEvents = new List<EventInfo>();
        /// <summary>
        /// The confirmed part that MergeLists actually uses; every load or status patch points it
        /// back at _ConfirmedEvents itself, dropping any earlier narrowing.
        /// </summary>
        private List<EventInfo> _FilteredConfirmedEvents = new List<EventInfo>();
        /// <summary>
        /// The merged list most recently handed to the adapter.
        /// </summary>
        private List<EventInfo> _ListedEvents = new List<EventInfo>();

        /// <summary>
        /// Read live from the check box, so it can only be used after OnCreate has found the box;
        /// LoadAllLists and ManageEventsWhenNotSynched both depend on it.
        /// </summary>
        private bool _ShowCompletedEvents { get { return _ClosedEventsCheck.Checked; } }
        /// <summary>
        /// Set after a customer pick and after a photo-scanner barcode with several matches, so the
        /// next OnResume keeps the narrowed lists instead of syncing and reloading; it is cleared
        /// on that resume either way.
        /// </summary>
        private bool _SuppressOnResume;

        /// <summary>
        /// One launcher per activity instance, exposed through Launcher for the
        /// IMultiscanLauncherForm contract.
        /// </summary>
        private ValvaRex.Core.Interfaces.Multiscan.IMultiscanLauncher laucherManager = new ValvaRex.Multiscan.AndroidMultiscanLauncher();

        public ValvaRex.Core.Interfaces.Multiscan.IMultiscanLauncher Launcher
        {
            get
            {
                return laucherManager;
            }
        }

        /// <summary>
        /// Posts to the UI thread so it can be called from any continuation. A null or empty value
        /// hides the label and blanks it. Otherwise the label reads the translated "Filtering for",
        /// then the prefix, a colon and the quoted value; for example, prefix Barcode and value ABC
        /// give Filtering for Barcode: "ABC". Callers pass an already translated prefix.
        /// </summary>
        private void searchStringLabelText(string prefix, string value)
        {
            RunOnUiThread(() =>
            {
                if (string.IsNullOrEmpty(value))
                {
                    _FilterLabel.Visibility = ViewStates.Gone;
                    _FilterLabel.Text = string.Empty;
                }
                else
                {
                    _FilterLabel.Visibility = ViewStates.Visible;
                    _FilterLabel.Text = App.Instance.Lang.GetTranslation("Filtering for") + " " + prefix + ": \"" + value + "\"";
                }
            });
        }

        /// <summary>
        /// Loads every "C" entity of the current center with an empty text filter and keeps the
        /// first one whose UiRevEntity equals the given Guid. A person gets first name, a space and
        /// last name; anything else gets its business name.
        /// </summary>
        private string getCustomerName(Guid customer)
        {
            EntityInfo customerInfo = EntityInfo.GetListOfCustomerWithFilter(String.Empty, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, "C", Guid.Empty).Where(row => row.UiRevEntity == customer)
                .FirstOrDefault();

            if (!customerInfo.IsPerson)
            {
                return customerInfo.DsBusinessName;
            }
            return customerInfo.TxFirstName + " " + customerInfo.TxLastName;
        }

        /// <summary>
        /// Exceptions anywhere in setup go to ManageException rather than crashing the activity,
        /// which leaves the later fields unset.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                // The base call may already have finished the activity, and in that case no view
                // is built.
                if (IsFinishing) return;

                // Inflated without a parent; SetView at the end hands the finished view to the
                // base class.
                _InflatedView = LayoutInflater.Inflate(Resource.Layout.AgendaNoGrouping, null);

                _EventsList = _InflatedView.FindViewById<ListView>(Resource.Id.NoGroupingEventsList);

                _ClosedEventsCheck = _InflatedView.FindViewById<CheckBox>(Resource.Id.cbClosedEvents);
                _ClosedEventsLabel = _InflatedView.FindViewById<TextView>(Resource.Id.tvCompletedEvents);
                _FilterLabel = _InflatedView.FindViewById<TextView>(Resource.Id.tvFilteringVal);
                _InflatedView.FindViewById<TextView>(Resource.Id.tvCompletedEvents).Text = App.Instance.Lang.GetTranslation("Show closed events");
                _InflatedView.FindViewById<TextView>(Resource.Id.tvPlannedEvents).Text = App.Instance.Lang.GetTranslation("Planned events");

                // The adapter starts empty; OnResume fills it. A long press on a row and the
                // adapter's own OpenMenu event both open the same popup.
                _EventsList.Adapter = new EventInfoAdapter(this, _EventsList);
                _EventsList.ItemClick += OnListItemClick;
                _EventsList.ItemLongClick += ShowListPopup;
                ((EventInfoAdapter)_EventsList.Adapter).OpenMenu += ShowListPopup;

                SetView(_InflatedView);
            }
            catch (Exception ex) { ManageException(ex); }
        }

        /// <summary>
        /// Runs as async void, so every failure has to be caught here. The flow is: show the wait
        /// panel, try to sync, set the closed-events mode, fill the list from storage or from
        /// reported events, then update the badge and download PDFs.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            if (!_SuppressOnResume)
            {
                try
                {
                    ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                    bool synched = false;

                    try
                    {
                        // The result chooses between a full reload and patching the in-memory
                        // lists with the reported events.
                        synched = await SyncOnResume();
                    }
                    catch (Exception ex)
                    {
                        // If the sync throws, the reported events are still applied and the list
                        // redrawn. The exception is then rethrown so the outer catch reports it;
                        // InitClosedEventsMode, the badge and the PDF download are skipped in that
                        // case.
                        var listOfUiEventDone = Intent.GetStringArrayListExtra("UiEventDoneList");
                        // Each string in the extra is parsed as a Guid; a missing extra gives an
                        // empty list.
                        List<Guid> uiEventDoneList = listOfUiEventDone == null? new List<Guid>() : listOfUiEventDone.Select(s => new Guid(s)).ToList();
                        ManageEventsWhenNotSynched(uiEventDoneList);
                        _FilteredConfirmedEvents = _ConfirmedEvents;
                        _ListedEvents = await MergeLists();
                        ((EventInfoAdapter)_EventsList.Adapter).UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);

                        throw ex;
                    }

                    // SetClosedEventsMode decides the check box state before any list is built,
                    // because loading and patching both read _ShowCompletedEvents.
                    InitClosedEventsMode();

                    if (synched)
                    {
                        await InitOnResume();
                    }
                    else
                    {
                        // The not-synched path clears any filter label before it rebuilds the
                        // list.
                        searchStringLabelText(string.Empty, string.Empty);

                        var listOfUiEventDone = Intent.GetStringArrayListExtra("UiEventDoneList");
                        List<Guid> uiEventDoneList = listOfUiEventDone == null ? new List<Guid>() : listOfUiEventDone.Select(s => new Guid(s)).ToList();

                        // With no reported events there is nothing to patch, so the lists are
                        // reloaded from storage. Otherwise the lists left by the previous load are
                        // patched in place.
                        if (uiEventDoneList.Count == 0)
                        {
                            await InitOnResume();
                        }
                        else
                        {
                            ManageEventsWhenNotSynched(uiEventDoneList);
                            _FilteredConfirmedEvents = _ConfirmedEvents;
                            _ListedEvents = await MergeLists();
                            ((EventInfoAdapter)_EventsList.Adapter).
                            UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                        }
                    }
                    // These run after both the synched and the not-synched path.
                    await SetNotSynchronizedInstanceBadge();
                    await DownloadPdfOnResume();
                }
                catch (Exception ex) { ManageException(ex); }
                finally
                {
                    // While the synchronizer is still working, the wait panel stays on screen;
                    // OnAfterSync, which reloads the lists, ends by hiding it.
                    if (!App.Instance.Synchronizer.IsWorking) HideInfoPanel();
                    // This is reset here and, when the body was skipped, below, so suppression
                    // only lasts one resume.
                    _SuppressOnResume = false;
                }
            }
            else
                _SuppressOnResume = false;

        }

        private async Task InitOnResume()
        {
            await LoadListsAndRefreshView();
        }

        /// <summary>
        /// Moves each reported event to the list that matches its current stored status. A
        /// Completed event leaves the confirmed or pending list. It is added to the completed list
        /// only when closed events are shown and its instance ended within the last
        /// ClosedEventsValidityHours hours (later than now minus that many hours). A Pending event
        /// moves from the confirmed or completed list into the pending list. Any other status
        /// leaves the lists unchanged.
        /// </summary>
        private void ManageEventsWhenNotSynched(List<Guid> listOfUiEventDone)
        {
            foreach (Guid uiEventDone in listOfUiEventDone)
            {
                // The stored record is read fresh, so its status reflects changes made since the
                // lists were loaded; the status is compared as the enum member's name.
                EventInfo eventInfoUpdated = EventInfo.GetEventInfo(uiEventDone);

                if (eventInfoUpdated.CdStatusCode == TEventStatus.DONE.ToString())
                {
                    if (_ShowCompletedEvents)
                    {
                        InstanceInfo instanceInfo = InstanceInfo.GetInstanceInfo(eventInfoUpdated.UiInstance);
                        // Example: with ClosedEventsValidityHours at 24 and the time now 10:00,
                        // the instance must have ended after 10:00 the day before to be listed.
                        if (instanceInfo.DtEnd > DateTime.Now.AddHours(-App.Instance.CustomSettingsProvider.AdvancedDataDownloadSettings.ClosedEventsValidityHours))
                            _CompletedEvents.Add(eventInfoUpdated);
                    }
                    // The lookup order is confirmed, then pending, then completed. The first list
                    // that holds the event loses it. An event added to the completed list just
                    // above is kept there; only an older copy of it in that list is removed.
                    EventInfo eventInfo = _ConfirmedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                    if (eventInfo == null)
                    {
                        eventInfo = _PendingEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                        if (eventInfo == null)
                        {
                            eventInfo = _CompletedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone && e != eventInfoUpdated);
                            _CompletedEvents.Remove(eventInfo);
                        }
                        else
                            _PendingEvents.Remove(eventInfo);
                    }
                    else
                        _ConfirmedEvents.Remove(eventInfo);
                }
                // A started event found in the confirmed list moves its old object from confirmed
                // to pending. One already in the pending list is left alone, and the stored copy
                // does not replace it.
                if (eventInfoUpdated.CdStatusCode == TEventStatus.STARTED.ToString())
                {
                    EventInfo eventInfo = _ConfirmedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                    if (eventInfo == null)
                    {
                        eventInfo = _PendingEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                        if (eventInfo == null)
                        {
                            // If the event is in no list, the updated event is appended to the pending list.
                            eventInfo = _CompletedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                            _CompletedEvents.Remove(eventInfo);
                            _PendingEvents.Add(eventInfo ?? eventInfoUpdated);
                        }
                    }
                    else
                    {
                        _ConfirmedEvents.Remove(eventInfo);
                        _PendingEvents.Add(eventInfo);
                    }
                }
            }
        }

        /// <summary>
        /// The handler is detached while SetClosedEventsMode sets the box, so setting it
        /// programmatically does not start a second reload through OnClosedEventsCheckedChange.
        /// </summary>
        private void InitClosedEventsMode()
        {
            RunOnUiThread(() =>
            {
                _ClosedEventsCheck.CheckedChange -= OnClosedEventsCheckedChange;
                SetClosedEventsMode(_ClosedEventsCheck, _ClosedEventsLabel);
                _ClosedEventsCheck.CheckedChange += OnClosedEventsCheckedChange;
            });
        }

        /// <summary>
        /// Runs the storage query on the thread pool for the current center and user. The three
        /// getters differ only in the status name they pass.
        /// </summary>
        private Task<List<EventInfo>> GetConfirmedEvents()
        {
            return Task.Run(() =>
                EventInfo.GetEventInfos(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, TEventStatus.CONFIRMED.ToString()));
        }

        private Task<List<EventInfo>> GetPendingEvents()
        {
            return Task.Run(() =>
                EventInfo.GetEventInfos(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, TEventStatus.STARTED.ToString()));
        }

        private Task<List<EventInfo>> GetCompletedEvents()
        {
            return Task.Run(() =>
                EventInfo.GetEventInfos(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, TEventStatus.DONE.ToString()));
        }

        /// <summary>
        /// Each loader replaces the list reference rather than filling the old list, so lists
        /// already handed elsewhere keep their old contents.
        /// </summary>
        private async Task LoadGroupedEvents()
        {
            _ConfirmedEvents = await GetConfirmedEvents();
        }

        private async Task LoadPendingEvents()
        {
            _PendingEvents = await GetPendingEvents();
        }

        private async Task LoadCompletedEvents()
        {
            _CompletedEvents = await GetCompletedEvents();
        }

        /// <summary>
        /// Builds a new list in a fixed order, with filtered confirmed first, then pending, then
        /// completed. Example: 2, 1 and 3 items give 6 entries in that order before OrderEventList.
        /// Later changes to the source lists do not alter the result.
        /// </summary>
        private Task<List<EventInfo>> MergeLists()
        {
            List<EventInfo> list = new List<EventInfo>();

            list.AddRange(_FilteredConfirmedEvents);
            list.AddRange(_PendingEvents);
            list.AddRange(_CompletedEvents);

            return OrderEventList(list);
        }

        /// <summary>
        /// Loads confirmed and then pending one after the other, and resets the filtered view to
        /// the whole confirmed list. Completed events are loaded only when the box is checked;
        /// otherwise the list is emptied so no done events are merged.
        /// </summary>
        private async Task LoadAllLists()
        {
            await LoadGroupedEvents();
            await LoadPendingEvents();

            _FilteredConfirmedEvents = _ConfirmedEvents;

            if (_ShowCompletedEvents)
                await LoadCompletedEvents();
            else
                if (_CompletedEvents != null)
                    _CompletedEvents.Clear();

            _ListedEvents = await MergeLists();
        }

        /// <summary>
        /// Reloads every list from storage and then posts the adapter update to the UI thread.
        /// Callers rely on this to undo any search narrowing.
        /// </summary>
        private async Task LoadListsAndRefreshView()
        {
            await LoadAllLists();
            RunOnUiThread(() =>
            {
                ((EventInfoAdapter)_EventsList.Adapter).
                    UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
            });
        }

        /// <summary>
        /// Toggling the box reloads with the new mode. A reload drops any narrowing, so the filter
        /// label is cleared first.
        /// </summary>
        private async void OnClosedEventsCheckedChange(object sender, CheckBox.CheckedChangeEventArgs e)
        {
            ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                searchStringLabelText(string.Empty, string.Empty);
                await LoadListsAndRefreshView();
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// After a sync the closed-events mode is set again before the reload, because the sync may
        /// have changed what SetClosedEventsMode decides.
        /// </summary>
        protected override async Task OnAfterSync(object sender, EventArgs e)
        {
            ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                searchStringLabelText(string.Empty, string.Empty);
                InitClosedEventsMode();
                await LoadListsAndRefreshView();
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Case-insensitive title match done with ToLower. Confirmed events are filtered from the
        /// full list, but pending and completed are overwritten, so repeated searches narrow those
        /// two further. Example: searching "pump" and then "valve" lists confirmed titles
        /// containing "valve", but pending and completed titles only when they contain both words,
        /// until the next reload.
        /// </summary>
        protected override async void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e)
        {
            base.OnSearchCallback(sender, e);
            _FilteredConfirmedEvents = _ConfirmedEvents.Where(i => i.DsTitle.ToLower().Contains(e.SearchString.ToLower())).ToList();

            _PendingEvents = _PendingEvents.Where(i => i.DsTitle.ToLower().Contains(e.SearchString.ToLower())).ToList();
            _CompletedEvents = _CompletedEvents.Where(i => i.DsTitle.ToLower().Contains(e.SearchString.ToLower())).ToList();

            _ListedEvents = await MergeLists();
            ((EventInfoAdapter)_EventsList.Adapter).
                    UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);

            searchStringLabelText(App.Instance.Lang.GetTranslation("Model"), e.SearchString);
        }

        /// <summary>
        /// Clearing the search reloads every list from storage, which is the only way to restore
        /// pending and completed events that a search dropped.
        /// </summary>
        protected override async void OnCleanCallback(object sender, EventArgs e)
        {
            base.OnCleanCallback(sender, e);
            searchStringLabelText(string.Empty, string.Empty);
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await LoadListsAndRefreshView();
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }
        /// <summary>
        /// Nothing happens unless the customer picker returned Ok. The events are matched by the
        /// Guid list stored for the picked customer, returned in the "PickedCustomerUi" extra.
        /// </summary>
        protected override async Task OnSearchCustomerCallback(object sender, OnActivityResultEventArgs e)
        {
            if (e.ResultCode == Result.Ok)
            {
                try
                {
                    ShowInfoPanelWait("Please wait loading data".translate());
                    Guid customerUi = new Guid(e.Data.GetStringExtra("PickedCustomerUi"));
                    List<Guid> eventUiList = EventInfo.GetEventsUI(customerUi);
                    List<EventInfo> tempConfirmedListEvents = new List<EventInfo>();
                    List<EventInfo> tempPendingListEvents = new List<EventInfo>();
                    List<EventInfo> tempCompletedListEvents = new List<EventInfo>();
                    List<EventInfo> tempListedEvents = new List<EventInfo>();

                    // The join keeps each event whose UiEvent appears in the customer's event Guid
                    // list, one list at a time, so each source list keeps its own matches.
                    tempConfirmedListEvents = _ConfirmedEvents.Join(eventUiList, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                    tempPendingListEvents = _PendingEvents.Join(eventUiList, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                    tempCompletedListEvents = _CompletedEvents.Join(eventUiList, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                    tempListedEvents.AddRange(tempConfirmedListEvents);
                    tempListedEvents.AddRange(tempPendingListEvents);
                    tempListedEvents.AddRange(tempCompletedListEvents);

                    // A single confirmed or started match opens its instance directly and leaves
                    // the lists as they were. A single done match narrows the list and asks
                    // whether to modify or redo. No match or several matches only narrow the list,
                    // and no match leaves it empty.
                    if (tempListedEvents.Count() == 1)
                    {
                        EventInfo evtInfo = tempListedEvents.FirstOrDefault();

                        if (evtInfo.IdEventStatus == (int)TEventStatus.CONFIRMED || evtInfo.IdEventStatus == (int)TEventStatus.STARTED)
                            await InstanceStarter.StartAgendaInstance<ActivityNoGroupingAgenda>(this, typeof(ActivityNoGroupingAgenda), evtInfo.UiEvent);
                        else if (evtInfo.IdEventStatus == (int)TEventStatus.DONE)
                        {
                            _FilteredConfirmedEvents = tempConfirmedListEvents;
                            _PendingEvents = tempPendingListEvents;
                            _CompletedEvents = tempCompletedListEvents;
                            Task<List<EventInfo>> mergeTask = MergeLists();
                            mergeTask.Wait();
                            _ListedEvents = mergeTask.Result;
                            ((EventInfoAdapter)_EventsList.Adapter).
                                UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                            searchStringLabelText(App.Instance.Lang.GetTranslation("Customer"), getCustomerName(customerUi));
                            ModifyOrRedoDialog(evtInfo, ModifyOrRedoDialogModifyCallback, ModifyOrRedoDialogRedoCallback);
                        }
                    }
                    else
                    {
                        _FilteredConfirmedEvents = tempConfirmedListEvents;
                        _PendingEvents = tempPendingListEvents;
                        _CompletedEvents = tempCompletedListEvents;
                        Task<List<EventInfo>> mergeTask = MergeLists();
                        mergeTask.Wait();
                        _ListedEvents = mergeTask.Result;
                        ((EventInfoAdapter)_EventsList.Adapter).
                                UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                        searchStringLabelText(App.Instance.Lang.GetTranslation("Customer"), getCustomerName(customerUi));
                    }
                    // Set whenever the pick was handled without error, including when an instance
                    // was opened, so coming back here keeps the current lists.
                    _SuppressOnResume = true;
                }
                catch (Exception ex) { ManageException(ex); }
                finally
                {
                    HideInfoPanel();
                }
            }
        }

        /// <summary>
        /// Same narrowing as the customer pick, keyed on the scanned text. The base handler runs
        /// first, and the scanned text is passed on when an instance is started.
        /// </summary>
        protected override async Task OnSearchBarcodeCallback(object sender, BarcodeScannerEventArgs e)
        {
            try
            {
                ShowInfoPanelWait("Please wait loading data".translate());
                await base.OnSearchBarcodeCallback(sender, e);
                List<Guid> eventUiList = EventInfo.GetEventsUI(e.Data);

                List<EventInfo> tempConfirmedListEvents = new List<EventInfo>();
                List<EventInfo> tempPendingListEvents = new List<EventInfo>();
                List<EventInfo> tempCompletedListEvents = new List<EventInfo>();
                List<EventInfo> tempListedEvents = new List<EventInfo>();

                tempConfirmedListEvents = _ConfirmedEvents.Join(eventUiList, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                tempPendingListEvents = _PendingEvents.Join(eventUiList, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                tempCompletedListEvents = _CompletedEvents.Join(eventUiList, evt => evt.UiEvent, guid => guid, (evt, guid) => evt).ToList();

                tempListedEvents.AddRange(tempConfirmedListEvents);
                tempListedEvents.AddRange(tempPendingListEvents);
                tempListedEvents.AddRange(tempCompletedListEvents);

                if (tempListedEvents.Count() == 1)
                {
                    EventInfo evtInfo = tempListedEvents.FirstOrDefault();

                    if (evtInfo.IdEventStatus == (int)TEventStatus.CONFIRMED || evtInfo.IdEventStatus == (int)TEventStatus.STARTED)
                        await InstanceStarter.StartAgendaInstance<ActivityNoGroupingAgenda>(this, typeof(ActivityNoGroupingAgenda), evtInfo.UiEvent, e.Data);
                    else if (evtInfo.IdEventStatus == (int)TEventStatus.DONE)
                    {
                        _FilteredConfirmedEvents = tempConfirmedListEvents;
                        _PendingEvents = tempPendingListEvents;
                        _CompletedEvents = tempCompletedListEvents;
                        _ListedEvents = await MergeLists();
                        ((EventInfoAdapter)_EventsList.Adapter).
                                UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                        searchStringLabelText(App.Instance.Lang.GetTranslation("Barcode"), e.Data);
                        ModifyOrRedoDialog(evtInfo, ModifyOrRedoDialogModifyCallback, ModifyOrRedoDialogRedoCallback);
                    }
                }
                else
                {
                    _FilteredConfirmedEvents = tempConfirmedListEvents;
                    _PendingEvents = tempPendingListEvents;
                    _CompletedEvents = tempCompletedListEvents;
                    _ListedEvents = await MergeLists();
                    ((EventInfoAdapter)_EventsList.Adapter).
                            UpdateListItem(_ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                    searchStringLabelText(App.Instance.Lang.GetTranslation("Barcode"), e.Data);
                }
                // Suppression applies only to photo-scanner scans with more than one match; other
                // scans let the next resume sync and reload.
                if (e.FromPhotoScanner && tempListedEvents.Count() > 1)
                {
                    _SuppressOnResume = true;
                }
                // With no match, all three lists have already been emptied and the label shows the
                // barcode; the scan is then handed to CheckAndStartModelAutomatically.
                if (tempListedEvents.Count() == 0)
                {
                    await CheckAndStartModelAutomatically(e, typeof(ActivityNoGroupingAgenda));
                }
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// The row is read from the list view at the tapped position and cast to EventInfo. The
        /// start is posted to the UI thread, so the finally hides the panel as soon as it is
        /// posted, not when the instance has opened.
        /// </summary>
        protected override void OnPopupMenuModifyClick(Tuple<ListView, int> tuple)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                EventInfo eventInfoToModify = JavaUtility.NETCast<EventInfo>(tuple.Item1.GetItemAtPosition(tuple.Item2));
                RunOnUiThread(async () =>
                {
                    await InstanceStarter.StartAgendaInstance<ActivityNoGroupingAgenda>(this, typeof(ActivityNoGroupingAgenda), eventInfoToModify.UiEvent);
                });
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Asks for confirmation first; No does nothing. Yes aborts the event on the thread pool,
        /// looking the row up by position at that moment, and then reloads every list.
        /// </summary>
        protected override void OnPopupMenuDeleteClick(Tuple<ListView, int> tuple)
        {
            try
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                AlertDialog alert = builder.Create();
                alert.SetTitle(App.Instance.Lang.GetTranslation("Delete"));
                alert.SetMessage(App.Instance.Lang.GetTranslation("Do you want to abort this event and every instance related to it?"));
                alert.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), (s, e) => { return; });
                alert.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), async (s, ev) =>
                {
                    try
                    {
                        ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                        await Task.Run(() => AbortEvent(JavaUtility.NETCast<EventInfo>(tuple.Item1.GetItemAtPosition(tuple.Item2))));
                        await LoadListsAndRefreshView();
                    }
                    catch (Exception ex) { ManageException(ex); }
                    finally
                    {
                        HideInfoPanel();
                    }
                });
                alert.Show();
            }
            catch (Exception ex) { ManageException(ex); }
        }
        /// <summary>
        /// Same pattern as delete, but the confirmed action calls RedoEventInfo before the reload.
        /// </summary>
        protected override void OnPopupMenuRedoClick(Tuple<ListView, int> tuple)
        {
            try
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                AlertDialog alert = builder.Create();
                alert.SetTitle(App.Instance.Lang.GetTranslation("Redo"));
                alert.SetMessage(App.Instance.Lang.GetTranslation("Do you want to redo this event and abort every instance related to it?"));
                alert.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), (s, e) => { return; });
                alert.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), async (s, ev) =>
                {
                    try
                    {
                        ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                        await Task.Run(() => RedoEventInfo(JavaUtility.NETCast<EventInfo>(tuple.Item1.GetItemAtPosition(tuple.Item2))));
                        await LoadListsAndRefreshView();
                    }
                    catch (Exception ex) { ManageException(ex); }
                    finally
                    {
                        HideInfoPanel();
                    }
                });
                alert.Show();
            }
            catch (Exception ex) { ManageException(ex); }
        }

        /// <summary>
        /// Passed to ModifyOrRedoDialog when a search leaves a single done event; it opens that
        /// event's instance.
        /// </summary>
        private async void ModifyOrRedoDialogModifyCallback(EventInfo eventInfo, DialogClickEventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await InstanceStarter.StartAgendaInstance<ActivityNoGroupingAgenda>(this, typeof(ActivityNoGroupingAgenda), eventInfo.UiEvent);
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// The other ModifyOrRedoDialog choice: redoes the event off the UI thread and then reloads
        /// every list so the redone event shows its new status.
        /// </summary>
        private async void ModifyOrRedoDialogRedoCallback(EventInfo eventInfo, DialogClickEventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await Task.Run(() => RedoEventInfo(eventInfo));
                await LoadListsAndRefreshView();
            }
            catch (Exception ex) { ManageException(ex); }
            finally
            {
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Builds the multiscan manager from every confirmed event, unfiltered, plus the completed
        /// events; pending events are not included. When the completed list is empty it is loaded
        /// from storage, even with the box unchecked, and stays in _CompletedEvents until the next
        /// LoadAllLists clears it.
        /// </summary>
        public async Task<IMultiscanManager> GetManager()
        {
            IMultiscanManager manager = new AndroidAgendaMultiscanManager(this, typeof(ActivityNoGroupingAgenda));
            List<EventInfo> list = new List<EventInfo>();
            list.AddRange(_ConfirmedEvents);
            if (_CompletedEvents.Count == 0)
            {
                await LoadCompletedEvents();
            }
            list.AddRange(_CompletedEvents);
            ((AgendaMultiscanManager)manager).UpdateEvents(list);
            return manager;
        }
    }
}
