/*
 * Android screen that shows the agenda events for one object group, kept in three lists by status:
 * CONFIRMED (grouped), STARTED (pending) and DONE (completed). The three lists are merged, ordered
 * by the base class, then narrowed by an optional customer revision, serial number or model title
 * filter. OnCreate reads the group and any filters from the intent. OnResume syncs and then either
 * reloads from the store or patches the cached lists in memory with the event ids the intent
 * reports as done. The search, barcode and customer callbacks reset the other filters, reload, and
 * can open a lone match directly. Popup menu actions modify, abort or redo an event and then
 * reload. _SuppressOnResume lets a callback skip the next OnResume reload, and the multiscan
 * manager receives the grouped and completed events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using ValvaRex.Core.Interfaces.Multiscan;
using ValvaRex.Core.Multiscan;

using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Utils.Strings;

using ValvaRex.Adapters;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Settings.CustomSettings;
using CustomSettingValues = ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Multiscan;
using ValvaRex.Utils;

namespace ValvaRex
{
    /// <summary>
    /// SingleTop sends a new intent for a running instance to OnNewIntent instead of creating a
    /// second activity. Orientation and screen-size changes do not recreate the activity, so the
    /// lists and filter fields survive rotation.
    /// </summary>
    [Activity(Name = "com.ValvaRex.ValvaRex.ActivityObjectGroupedAgenda",
        Label = "",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        LaunchMode = LaunchMode.SingleTop)]
    public class ActivityObjectGroupedAgenda : AbstractActivityAgenda, IMultiscanLauncherForm
    {
        #region Private fields

        /// <summary>
        /// Root of the inflated layout; OnCreate hands it to base.SetView after all child views are
        /// wired.
        /// </summary>
        private View _InflatedView;
        private ListView _EventsList;
        private CheckBox _ClosedEventsCheck;
        private TextView _ClosedEventsLabel;
        private TextView _GroupLabel;
        private TextView _FilterLabel;

        /// <summary>
        /// Stays true until the first OnResume ends, even when that resume is suppressed. It limits
        /// CheckForAutoOpenEvent to the first resume.
        /// </summary>
        private bool _FirstTime = true;
        /// <summary>
        /// Set by a search callback so the next OnResume skips its whole reload block; that
        /// OnResume then clears the flag, so only one resume is skipped.
        /// </summary>
        private bool _SuppressOnResume = false;
        /// <summary>
        /// Reads the checkbox on every access, so it needs OnCreate to have assigned
        /// _ClosedEventsCheck first. It reflects whatever SetClosedEventsMode or the user last set.
        /// </summary>
        private bool _ShowCompletedEvents => _ClosedEventsCheck.Checked;
        /// <summary>
        /// Group value from the "ObjectGroupValue" extra. It is shown as the heading and passed as
        /// the grouping value to every event query.
        /// </summary>
        private string _CurrentGroupName;

        /// <summary>
        /// Active list filters, where null means no filter. The search callbacks leave at most one
        /// of them set, but OnCreate can take several at once from the intent.
        /// </summary>
        private string _CustomerRevision;
        private string _SerialNumber;
        private string _ModelTitle;

        /// <summary>
        /// Default of no forced sync and an empty event id. OnNewIntent replaces it for
        /// notification intents, and OnResume resets it after each unsuppressed resume.
        /// </summary>
        private NotificationData _NotificationData = new NotificationData(false, Guid.Empty);

        /// <summary>
        /// Events in CONFIRMED status for this group and user, replaced wholesale by
        /// LoadGroupedEvents.
        /// </summary>
        private List<EventInfo> _GroupedEvents = new List<EventInfo>();
        /// <summary>
        /// Events in STARTED status.
        /// </summary>
        private List<EventInfo> _PendingEvents = new List<EventInfo>();
        /// <summary>
        /// Events in DONE status, loaded only while closed events are shown or when GetManager
        /// finds the list empty.
        /// </summary>
        private List<EventInfo> _CompletedEvents = new List<EventInfo>();
        /// <summary>
        /// Every assignment in this class points it at the same list object as _GroupedEvents.
        /// MergeLists reads this field, not _GroupedEvents.
        /// </summary>
        private List<EventInfo> _FilteredGroupedEvents = new List<EventInfo>();
        /// <summary>
        /// Merged, ordered and filtered list last handed to the adapter; CheckForAutoOpenEvent and
        /// the barcode callback count it.
        /// </summary>
        private List<EventInfo> _ListedEvents = new List<EventInfo>();

        /// <summary>
        /// Carries whether the next OnResume must force a sync, plus the event id taken from the
        /// notification intent.
        /// </summary>
        private class NotificationData
        {
            public bool ForceSync { get; set; }
            public Guid UiEventFromNotification { get; set; }

            public NotificationData(bool forceSync, Guid uiEventFromNotification)
            {
                this.ForceSync = forceSync;
                this.UiEventFromNotification = uiEventFromNotification;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// An empty or null value hides the label and clears it. Otherwise the label shows the
        /// translated "Filtering for", the prefix and the quoted value, e.g. prefix "Model" and
        /// value "X1" give "… Model: "X1"". The update is posted to the UI thread because callers
        /// may run after awaits. Each call replaces the text, so only the last filter set is shown.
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
        /// Loads every customer of the current center with kind "C" and takes the first whose
        /// revision id matches. A record whose IsPerson is false yields its business name; any
        /// other record yields first name, a space and last name.
        /// </summary>
        private string getCustomerName(Guid customer)
        {
            EntityInfo result =
                            EntityInfo.GetListOfCustomerWithFilter(string.Empty, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, "C", Guid.Empty)
                            .Where(row => row.UiRevEntity == customer)
                            .FirstOrDefault();
            if (result.IsPerson == false)
            {
                return result.DsBusinessName;
            }

            return result.TxFirstName + " " + result.TxLastName;
        }

        #endregion

        #region Life cycle

        /// <summary>
        /// Wires views and the adapter, reads the group and filter extras, and shows the filter
        /// label. All errors go to ManageException.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // Reset so the first OnResume after a fresh create may auto-open an event.
                this._FirstTime = true;

                base.OnCreate(savedInstanceState);
                // base.OnCreate can leave the activity finishing; returning here skips inflating
                // and wiring views that would never be shown.
                if (this.IsFinishing)
                    return;

                _InflatedView = LayoutInflater.Inflate(Resource.Layout.agenda_objects_grouped, null);

                _EventsList = _InflatedView.FindViewById<ListView>(Resource.Id.events_list);
                _ClosedEventsCheck = _InflatedView.FindViewById<CheckBox>(Resource.Id.showCloseEvent);
                _ClosedEventsLabel = _InflatedView.FindViewById<TextView>(Resource.Id.show_close_event_label);
                _FilterLabel = _InflatedView.FindViewById<TextView>(Resource.Id.searchLabel);
                _GroupLabel = _InflatedView.FindViewById<TextView>(Resource.Id.groupLabel);

                var emptyText = _InflatedView.FindViewById<TextView>(Resource.Id.text_no_event);
                emptyText.Text = App.Instance.Lang.GetTranslation("No events to show");
                // The ListView shows this translated text in place of rows whenever the adapter
                // has no items.
                _EventsList.EmptyView = emptyText;

                _InflatedView.FindViewById<TextView>(Resource.Id.show_close_event_label).Text = App.Instance.Lang.GetTranslation("Show closed events");

                // The popup menu opens both from a long press on a row and from the adapter's
                // OpenMenu event.
                _EventsList.Adapter = new EventInfoAdapter(this, _EventsList);
                _EventsList.ItemClick += OnListItemClick;
                _EventsList.ItemLongClick += ShowListPopup;

                ((EventInfoAdapter)_EventsList.Adapter).OpenMenu += this.ShowListPopup;

                // Missing extras come back as null, which LoadAllLists treats as "no filter" for
                // that field.
                this._CurrentGroupName = this.Intent.GetStringExtra("ObjectGroupValue");
                _CustomerRevision = Intent.GetStringExtra("FilterCustomerRevision");
                _SerialNumber = Intent.GetStringExtra("FilterSerialNumber");
                _ModelTitle = Intent.GetStringExtra("FilterModelTitle");

                _GroupLabel.Text = _CurrentGroupName;
                // Hides the label first. Each present filter then overwrites it in turn, so with
                // several extras the customer text wins over barcode, and barcode wins over model.
                this.searchStringLabelText(string.Empty, string.Empty);

                if (_ModelTitle != null)
                {
                    this.searchStringLabelText(App.Instance.Lang.GetTranslation("Model"), _ModelTitle);
                }

                if (_SerialNumber != null)
                {
                    this.searchStringLabelText(App.Instance.Lang.GetTranslation("Barcode"), _SerialNumber);
                }

                if (_CustomerRevision != null)
                {
                    // Guid.Parse throws FormatException on a malformed extra; the catch below
                    // passes it to ManageException and the rest of setup is skipped.
                    var gui = Guid.Parse(_CustomerRevision);
                    this.searchStringLabelText(App.Instance.Lang.GetTranslation("Customer"), getCustomerName(gui));
                }

                base.SetView(_InflatedView);

                // OnCreate runs before OnResume, so this manual call lets a launching notification
                // intent set _NotificationData before the first sync.
                this.OnNewIntent(this.Intent);
            }
            catch (Exception ex)
            {
                ManageException(ex); 
            }
        }

        /// <summary>
        /// Async void lifecycle handler: it syncs, rebuilds the lists, refreshes the badge and
        /// PDFs, and may auto-open an event. It then resets the one-shot flags.
        /// </summary>
        protected async override void OnResume()
        {
            base.OnResume();
            if (!_SuppressOnResume)
            {
                try
                {
                    // The wait panel stays up for the whole body; the finally decides whether to
                    // hide it.
                    ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                    bool synched = false;

                    try
                    {
                        // Forces a sync only when OnNewIntent recorded a notification with an
                        // event id.
                        synched = await SyncOnResume(_NotificationData.ForceSync);
                    }
                    catch (Exception ex)
                    {
                        // On a sync error the cached lists are still patched with the done ids
                        // from the intent and shown. Rethrowing then sends the error to the outer
                        // catch, which skips InitClosedEventsMode, the badge and the PDF step. The
                        // extra holds event ids as strings; a missing extra gives an empty list.
                        List<Guid> listOfUiEventDone = this.Intent.GetStringArrayListExtra("UiEventDoneList") == null ? new List<Guid>() : this.Intent.GetStringArrayListExtra("UiEventDoneList").Select(s => new Guid(s)).ToList();
                        ManageEventsWhenNotSynched(listOfUiEventDone);

                        _FilteredGroupedEvents = _GroupedEvents;

                        _ListedEvents = await this.MergeLists();

                        ((EventInfoAdapter)_EventsList.Adapter).UpdateListItem(this._ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                        throw ex;
                    }

                    // Runs before any load because LoadAllLists reads the checkbox through
                    // _ShowCompletedEvents.
                    InitClosedEventsMode();

                    // After a completed sync the store is current, so every list is reloaded from
                    // it.
                    if (synched)
                    {
                        await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
                    }
                    else
                    {
                        List<Guid> listOfUiEventDone = this.Intent.GetStringArrayListExtra("UiEventDoneList") == null ? new List<Guid>() : this.Intent.GetStringArrayListExtra("UiEventDoneList").Select(s => new Guid(s)).ToList();
                       
                        // With no done ids reported there is nothing to patch, so a plain reload
                        // is used. Otherwise the in-memory lists are moved by each event's current
                        // status.
                        if (listOfUiEventDone.Count == 0)
                        {
                            await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
                        }
                        else
                        {
                            this.ManageEventsWhenNotSynched(listOfUiEventDone);

                            _FilteredGroupedEvents = _GroupedEvents;

                            this._ListedEvents = await this.MergeLists();

                            ((EventInfoAdapter)_EventsList.Adapter).UpdateListItem(this._ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
                        }
                    }
                    
                    await this.SetNotSynchronizedInstanceBadge();

                    await this.DownloadPdfOnResume();

                    // Auto-open is tried only on the first resume, and only when a serial number
                    // or customer filter is set.
                    if (_FirstTime)
                    {
                        if (_SerialNumber != null || _CustomerRevision != null)
                        {
                            await this.CheckForAutoOpenEvent();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ManageException(ex);
                }
                finally
                {
                    // While the synchronizer still reports work the wait panel is left visible.
                    if (!App.Instance.Synchronizer.IsWorking)
                    {
                        HideInfoPanel();
                    }

                    // Cleared here so a later resume neither forces a sync again nor stays
                    // suppressed.
                    this._SuppressOnResume = false;
                    this._NotificationData = new NotificationData(false, Guid.Empty);
                }
            }
            else
                this._SuppressOnResume = false;

            // Also set on the suppressed path, so a suppressed first resume still ends first-time
            // handling.
            this._FirstTime = false;
        }

        /// <summary>
        /// With SingleTop, later intents for this instance arrive here. Only intents that
        /// IntentUtility marks as coming from a notification and that carry "uiEvent" switch on the
        /// forced sync. new Guid throws on a malformed id.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (IntentUtility.ComesFromNotify(intent))
                if (intent.HasExtra("uiEvent"))
                    this._NotificationData = new NotificationData(forceSync: true, uiEventFromNotification: new Guid(intent.GetStringExtra("uiEvent")));
        }

        #endregion

        #region Closed events

        /// <summary>
        /// Detaches the handler while SetClosedEventsMode sets the checkbox, so the programmatic
        /// change does not fire a second reload. Removing before adding also keeps the handler
        /// attached only once across repeated resumes.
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
        /// Applies each reported event id's current status to the cached lists without reading
        /// whole lists from the store. A DONE event may be added to completed, then its stale copy
        /// is removed from grouped, else pending, else completed. A STARTED event moves from
        /// grouped or completed into pending and is left alone if already pending. Other statuses
        /// change nothing.
        /// </summary>
        private void ManageEventsWhenNotSynched(List<Guid> listOfUiEventDone)
        {
            foreach (var uiEventDone in listOfUiEventDone)
            {
                var ei = EventInfo.GetEventInfo(uiEventDone);
                if (ei.CdStatusCode == TEventStatus.DONE.ToString())
                {
                    // A completed event is added only when closed events are shown and its
                    // instance ended within the last ClosedEventsValidityHours hours (later than
                    // now minus that many hours).
                    if (_ShowCompletedEvents == true)
                    {
                        var instanceInfo = InstanceInfo.GetInstanceInfo(ei.UiInstance);
                        // Example: with ClosedEventsValidityHours = 24 at 12:00, an instance that
                        // ended at 13:00 the day before is kept, while one that ended at 11:00 the
                        // day before is not.
                        if (instanceInfo.DtEnd > DateTime.Now.AddHours(-App.Instance.CustomSettingsProvider.AdvancedDataDownloadSettings.ClosedEventsValidityHours))
                        {
                            _CompletedEvents.Add(ei);
                        }
                    }

                    var eventInfoGrouped = _GroupedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                    if (eventInfoGrouped == null)
                    {
                        var eventInfoPending = _PendingEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                        if (eventInfoPending == null)
                        {
                            // The reference check skips the copy just added above, so only an
                            // older completed copy with the same UiEvent is removed. When closed
                            // events are hidden nothing was added, and the older copy itself is
                            // removed.
                            var eventInfoCompleted = _CompletedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone && e != ei);
                            // If nothing matched, the value is null; List.Remove then finds no
                            // null entry and returns false without changing the list.
                            _CompletedEvents.Remove(eventInfoCompleted);
                        }
                        else
                        {
                            _PendingEvents.Remove(eventInfoPending);
                        }
                    }
                    else
                    {
                        _GroupedEvents.Remove(eventInfoGrouped);
                    }
                }

                if (ei.CdStatusCode == TEventStatus.STARTED.ToString())
                {
                    var eventInfoGrouped = _GroupedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                    if (eventInfoGrouped == null)
                    {
                        var eventInfoPending = _PendingEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                        if (eventInfoPending == null)
                        {
                            var eventInfoCompleted = _CompletedEvents.FirstOrDefault(e => e.UiEvent == uiEventDone);
                            _CompletedEvents.Remove(eventInfoCompleted);
                            // Keeps the existing completed copy when there was one; otherwise it
                            // adds the freshly read record.
                            _PendingEvents.Add(eventInfoCompleted ?? ei);
                        }
                    }
                    else
                    {
                        _GroupedEvents.Remove(eventInfoGrouped);
                        _PendingEvents.Add(eventInfoGrouped);
                    }
                }

                // Under an ascending or descending execution constraint, with the
                // show-filter-options setting absent or false, an empty grouped list plus an empty
                // pending list closes the screen. Finish only schedules the close, so the loop
                // still processes the remaining ids.
                if (App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeExecutionConstraint.HasValue)
                    if (App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeExecutionConstraint.Value == CustomSettingValues.AgendaObjectModeExecutionConstraint.AscendingConstraint || App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeExecutionConstraint.Value == CustomSettingValues.AgendaObjectModeExecutionConstraint.DescendingConstraint)
                        if (!App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowFilterOptionsEvenIfAllGroupedEventsAreClosed.HasValue || !App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowFilterOptionsEvenIfAllGroupedEventsAreClosed.Value)
                            if (_GroupedEvents.Count() == 0 && _PendingEvents.Count() == 0)
                                this.Finish();
            }
        }

        /// <summary>
        /// Hides the filter label, then reloads all three lists with the stored filters. The new
        /// checkbox state takes effect because LoadAllLists reads it through _ShowCompletedEvents.
        /// </summary>
        private async void OnClosedEventsCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                searchStringLabelText(string.Empty, string.Empty);
                await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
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
        /// Runs the store query on the thread pool for the current center and user, restricted to
        /// one status code, the object name and the grouping value. The pending and completed
        /// variants below differ only in the status code passed.
        /// </summary>
        private Task<List<EventInfo>> GetGroupedEvents(string objectName, string groupingValue)
        {
            return Task.Run(() =>
            {
                return EventInfo.GetEventInfos(
                    App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                    App.Instance.AuthenticatedUser.CurrentUser.IdUs,
                    TEventStatus.CONFIRMED.ToString(),
                    objectName,
                    groupingValue);
            });
        }

        /// <summary>
        /// Same query for STARTED events.
        /// </summary>
        private Task<List<EventInfo>> GetPendingEvents(string objectName, string groupingValue)
        {
            return Task.Run(() =>
            {
                return EventInfo.GetEventInfos(
                    App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                    App.Instance.AuthenticatedUser.CurrentUser.IdUs,
                    TEventStatus.STARTED.ToString(),
                    objectName,
                    groupingValue);
            });
        }

        /// <summary>
        /// Same query for DONE events.
        /// </summary>
        private Task<List<EventInfo>> GetCompletedEvents(string objectName, string groupingValue)
        {
            return Task.Run(() =>
            {
                return EventInfo.GetEventInfos(
                    App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                    App.Instance.AuthenticatedUser.CurrentUser.IdUs,
                    TEventStatus.DONE.ToString(),
                    objectName,
                    groupingValue);
            });
        }

        /// <summary>
        /// Replaces the field with a new list object, so _FilteredGroupedEvents keeps the old one
        /// until LoadAllLists re-points it.
        /// </summary>
        private async Task LoadGroupedEvents(string objectName, string groupingValue)
        {
            _GroupedEvents = await this.GetGroupedEvents(objectName, groupingValue);
        }

        private async Task LoadPendingEvents(string objectName, string groupingValue)
        {
            _PendingEvents = await this.GetPendingEvents(objectName, groupingValue);
        }

        private async Task LoadCompletedEvents(string objectName, string groupingValue)
        {
            _CompletedEvents = await this.GetCompletedEvents(objectName, groupingValue);
        }

        /// <summary>
        /// Concatenates filtered grouped, then pending, then completed events. The base class's
        /// OrderEventList decides the final order, and the lists are read without filters.
        /// </summary>
        private Task<List<EventInfo>> MergeLists()
        {
            List<EventInfo> outputList = new List<EventInfo>();
            outputList.AddRange(this._FilteredGroupedEvents);
            outputList.AddRange(this._PendingEvents);
            outputList.AddRange(this._CompletedEvents);

            return this.OrderEventList(outputList);
        }

        /// <summary>
        /// Rebuilds all three lists, merges them, then applies the filters; a null filter lets
        /// every row through. Example: serialNumber "SN1" with the other two null keeps only rows
        /// whose FirstSerialNumber equals "SN1". A model title filters on a case-insensitive
        /// substring of DsTitle, so "pump" matches "Main Pump".
        /// </summary>
        private async Task LoadAllLists(string objectName, string groupingValue, string customerRevision, string serialNumber, string modelTitle)
        {
            // Resetting lists
            await this.LoadGroupedEvents(objectName, groupingValue);
            await this.LoadPendingEvents(objectName, groupingValue);

            // Re-points the filtered list at the freshly loaded grouped list, which MergeLists
            // reads.
            _FilteredGroupedEvents = _GroupedEvents;

            // Completed events are queried only while closed events are shown; otherwise the
            // existing list is emptied in place.
            if (this._ShowCompletedEvents)
            {
                await this.LoadCompletedEvents(objectName, groupingValue);
            }
            else if (this._CompletedEvents != null)
            {
                this._CompletedEvents.Clear();
            }

            // Parsed once, outside the filter lambda; Guid.Empty is only a placeholder, because
            // the null check skips the comparison.
            var guidCR = customerRevision == null ? Guid.Empty : Guid.Parse(customerRevision);

            var tmpList = await this.MergeLists();

            _ListedEvents = tmpList.Where(row => (customerRevision == null ? true : row.UiEntityCurrentRevision == guidCR) &&
             (serialNumber == null ? true : row.FirstSerialNumber == serialNumber) &&
             (modelTitle == null ? true : row.DsTitle.Contains(modelTitle, StringComparison.CurrentCultureIgnoreCase))).ToList();
        }

        /// <summary>
        /// After the awaited load, the adapter update is posted to the UI thread together with the
        /// date-and-time display setting.
        /// </summary>
        private async Task LoadListsAndRefreshView(string objectName, string groupingValue, string customerRevision, string serialNumber, string modelTitle)
        {
            await this.LoadAllLists(objectName, groupingValue, customerRevision, serialNumber, modelTitle);
            RunOnUiThread(() =>
            {
                ((EventInfoAdapter)_EventsList.Adapter).UpdateListItem(this._ListedEvents, App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ShowDateAndTimeOnEvent);
            });
        }

        #endregion

        #region Search bar callback

        /// <summary>
        /// Reloads every list with the current filters after the base class reports a sync. The
        /// wait panel is hidden here only when the reload throws.
        /// </summary>
        protected override async Task OnAfterSync(object sender, EventArgs e)
        {
            ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
            }
            catch (Exception ex)
            {
                ManageException(ex);
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Free-text search filters by model title only; the customer and serial filters are
        /// cleared, so search terms do not combine.
        /// </summary>
        protected async override void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e)
        {
            base.OnSearchCallback(sender, e);
            this._CustomerRevision = null;
            this._SerialNumber = null;
            this._ModelTitle = e.SearchString;

            this.searchStringLabelText(App.Instance.Lang.GetTranslation("Model"), e.SearchString);
            await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
        }

        /// <summary>
        /// Clears all three filters and the label, then reloads the whole group.
        /// </summary>
        protected async override void OnCleanCallback(object sender, EventArgs e)
        {
            base.OnCleanCallback(sender, e);
            this.searchStringLabelText(string.Empty, string.Empty);           
            this._CustomerRevision = null;
            this._SerialNumber = null;
            this._ModelTitle = null;

            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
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
        /// Acts only when exactly one event is listed. A CONFIRMED or STARTED event starts its
        /// instance directly, passing the serial number. A DONE event opens the modify-or-redo
        /// dialog wired to the two callbacks below, and any other status does nothing. The status
        /// is compared by IdEventStatus against the enum's integer value.
        /// </summary>
        private async Task CheckForAutoOpenEvent()
        {
            if (this._ListedEvents.Count() == 1)
            {
                EventInfo eventInfo = this._ListedEvents.FirstOrDefault();
                if (eventInfo.IdEventStatus == (int)TEventStatus.CONFIRMED || eventInfo.IdEventStatus == (int)TEventStatus.STARTED)
                {
                    await InstanceStarter.StartAgendaInstance<ActivityObjectGroupedAgenda>(this, this.GetType(), eventInfo.UiEvent, _SerialNumber);
                }
                else if (eventInfo.IdEventStatus == (int)TEventStatus.DONE)
                {
                    ModifyOrRedoDialog(
                    eventInfo,
                     ModifyOrRedoDialogModifyCallback,
                     ModifyOrRedoDialogRedoCallback);
                }
            }
        }

        /// <summary>
        /// Handles the customer picker result only when it returned Ok, reading the revision id
        /// from the "PickedCustomerUi" extra. The customer becomes the sole filter, the lists
        /// reload and a lone match may open. Setting _SuppressOnResume means the OnResume that
        /// follows skips its reload.
        /// </summary>
        protected override async Task OnSearchCustomerCallback(object sender, OnActivityResultEventArgs e)
        {
            if (e.ResultCode == Result.Ok)
            {
                try
                {
                    ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));
                    Guid pickedCustomerRevUi = new Guid(e.Data.GetStringExtra("PickedCustomerUi"));
                    _CustomerRevision = pickedCustomerRevUi.ToString();
                    this._SerialNumber = null;
                    this._ModelTitle = null;

                    await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
                    await this.CheckForAutoOpenEvent();
                    this.searchStringLabelText(App.Instance.Lang.GetTranslation("Customer"), this.getCustomerName(pickedCustomerRevUi));
                    _SuppressOnResume = true;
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
        /// A scanned code becomes the sole filter as a serial number, followed by reload, auto-open
        /// and label update. Errors from the base handler also end up in ManageException.
        /// </summary>
        protected async override Task OnSearchBarcodeCallback(object sender, BarcodeScannerEventArgs e)
        {
            try
            {
                await base.OnSearchBarcodeCallback(sender, e);
                this._CustomerRevision = null;
                this._SerialNumber = e.Data;
                this._ModelTitle = null;

                await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
                await this.CheckForAutoOpenEvent();

                this.searchStringLabelText(App.Instance.Lang.GetTranslation("Barcode"), e.Data);

                // Only a photo-scanner result with more than one match suppresses the next
                // OnResume.
                if (e.FromPhotoScanner)
                {
                    if (this._ListedEvents.Count() > 1)
                    {
                        // Prevents OnResume execution
                        _SuppressOnResume = true;
                    }
                }

                // With no match, CheckAndStartModelAutomatically receives the scan event and this
                // activity type.
                if (this._ListedEvents.Count() == 0)
                {
                    await this.CheckAndStartModelAutomatically(e, typeof(ActivityObjectGroupedAgenda));
                }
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

        #endregion

        #region Context menu callback

        /// <summary>
        /// Reads the event at the tapped position and posts the instance start to the UI thread.
        /// The finally hides the panel once the start is posted, not after the instance has
        /// started.
        /// </summary>
        protected override void OnPopupMenuModifyClick(Tuple<ListView, int> tuple)
        {
            EventInfo eventInfoToModify;
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                eventInfoToModify = tuple.Item1.GetItemAtPosition(tuple.Item2).NETCast<EventInfo>();

                RunOnUiThread(async () =>
                {
                    await InstanceStarter.StartAgendaInstance<ActivityObjectGroupedAgenda>(this, this.GetType(), eventInfoToModify.UiEvent);
                });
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
        /// Asks for confirmation before aborting. "No" does nothing beyond the dialog closing.
        /// "Yes" reads the item at the stored position, aborts it on the thread pool, then reloads
        /// all lists with the current filters.
        /// </summary>
        protected override void OnPopupMenuDeleteClick(Tuple<ListView, int> tuple)
        {
            try
            {
                Android.App.AlertDialog.Builder alertConfirmDialog = new Android.App.AlertDialog.Builder(this);
                Android.App.AlertDialog dialogDelete = alertConfirmDialog.Create();
                dialogDelete.SetTitle(App.Instance.Lang.GetTranslation("Delete"));
                dialogDelete.SetMessage(App.Instance.Lang.GetTranslation("Do you want to abort this event and every instance related to it?"));
                dialogDelete.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), (s, ev) =>
                {
                    return;
                });
                dialogDelete.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), async (s, ev) =>
                {
                    try
                    {
                        ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                        await Task.Run(() =>
                        {
                            this.AbortEvent(tuple.Item1.GetItemAtPosition(tuple.Item2).NETCast<EventInfo>());
                        });
                        await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
                    }
                    catch (Exception exc)
                    {
                        ManageException(exc);
                    }
                    finally
                    {
                        HideInfoPanel();
                    }
                });
                dialogDelete.Show();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Same confirmation flow as delete, but "Yes" runs RedoEventInfo on the chosen event
        /// before reloading.
        /// </summary>
        protected override void OnPopupMenuRedoClick(Tuple<ListView, int> tuple)
        {
            try
            {
                Android.App.AlertDialog.Builder alertConfirmDialog = new Android.App.AlertDialog.Builder(this);
                Android.App.AlertDialog dialogDelete = alertConfirmDialog.Create();
                dialogDelete.SetTitle(App.Instance.Lang.GetTranslation("Redo"));
                dialogDelete.SetMessage(App.Instance.Lang.GetTranslation("Do you want to redo this event and abort every instance related to it?"));
                dialogDelete.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), (s, ev) =>
                {
                    return;
                });
                dialogDelete.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), async (s, ev) =>
                {
                    try
                    {
                        ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                        await Task.Run(() =>
                        {
                            this.RedoEventInfo(tuple.Item1.GetItemAtPosition(tuple.Item2).NETCast<EventInfo>());
                        });

                        await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
                    }
                    catch (Exception exc)
                    {
                        ManageException(exc);
                    }
                    finally
                    {
                        HideInfoPanel();
                    }
                });
                dialogDelete.Show();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// "Modify" choice of the dialog opened by CheckForAutoOpenEvent for a lone DONE event; it
        /// starts that event's instance without a serial number.
        /// </summary>
        private async void ModifyOrRedoDialogModifyCallback(EventInfo eventInfo, DialogClickEventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                await InstanceStarter.StartAgendaInstance<ActivityObjectGroupedAgenda>(this, this.GetType(), eventInfo.UiEvent);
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
        /// "Redo" choice of the same dialog; it runs RedoEventInfo on the thread pool, then reloads
        /// with the current filters.
        /// </summary>
        private async void ModifyOrRedoDialogRedoCallback(EventInfo eventInfo, DialogClickEventArgs e)
        {
            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                await Task.Run(() =>
                {
                    this.RedoEventInfo(eventInfo);
                });
                await this.LoadListsAndRefreshView(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName, this._CustomerRevision, this._SerialNumber, this._ModelTitle);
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

        #endregion

        #region IMultiscanLauncherForm Implementation
        /// <summary>
        /// Builds a multiscan manager from the grouped (CONFIRMED) and completed (DONE) events;
        /// pending events are not included. When the completed list is empty it is loaded first,
        /// and that load writes _CompletedEvents, so the field keeps these events even while closed
        /// events are hidden.
        /// </summary>
        public async Task<IMultiscanManager> GetManager()
        {
            var manager = new AndroidAgendaMultiscanManager(this, typeof(ActivityObjectGroupedAgenda));
            List<EventInfo> toReturn = new List<EventInfo>();

            toReturn.AddRange(this._GroupedEvents);

            if (this._CompletedEvents.Count == 0)
            {
                await LoadCompletedEvents(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, this._CurrentGroupName);
            }
            toReturn.AddRange(this._CompletedEvents);

            ((AgendaMultiscanManager)manager).UpdateEvents(toReturn);
            return manager;
        }

        /// <summary>
        /// Created once per activity instance; Launcher always returns this same object.
        /// </summary>
        private IMultiscanLauncher laucherManager = new AndroidMultiscanLauncher();

        public IMultiscanLauncher Launcher
        {
            get { return this.laucherManager; }
        }

        #endregion
    }
}
