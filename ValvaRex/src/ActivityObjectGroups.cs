/*
 * Lists the distinct values a configured object takes across the user's events, so the agenda can
 * be browsed by object value. OnResume and OnAfterSync rebuild the list through
 * InitObjectValuesSpinner. That method applies at most one filter (customer, barcode serial number
 * or model title; each search callback clears the other two) and looks up, for each value, whether
 * any event is still to do. Depending on a setting, it can drop the values that come before the
 * first one with work left. Tapping a row the adapter does not lock opens
 * ActivityObjectGroupedAgenda, passing the value and the active filter as intent extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using ValvaRex.Base;
using AlertDialog = Android.App.AlertDialog;
using View = Android.Views.View;
using Java.Lang;
using TaltaTor.Core.CustomSettingsProviders;
using String = System.String;

namespace ValvaRex
{
    [Activity(Label = "", Name = "com.ValvaRex.ValvaRex.ActivityObjectGroups")]
    public class ActivityObjectGroups : MainMenuFormNew
    {
        private View _InflatedView;

        private ListView _ObjectGroupsListView;

        /// <summary>
        /// Maps each object value to whether at least one of its events is still to do; it is
        /// rebuilt on each refresh and handed to the adapter.
        /// </summary>
        private Dictionary<string, bool> _ExecutionConstraintLookup;

        /// <summary>
        /// After a search callback at most one of these three is non-null; when all are null the
        /// list is unfiltered.
        /// </summary>
        private Guid? _filterCustomerRevision;
        private string _filterSerialNumber;
        private string _filterModelTitle;


        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _InflatedView = LayoutInflater.Inflate(Resource.Layout.LytListView, null);

            _ObjectGroupsListView = _InflatedView.FindViewById<ListView>(Resource.Id.listview);


            _ExecutionConstraintLookup = new Dictionary<string, bool>();
            _ObjectGroupsListView.ItemClick += ListViewItemClickCallback;

            SetView(_InflatedView);

            // Uses the configured filter label as the title, falling back to the object name when
            // the label is null.
            Title = App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeFilterLabel ??
                    App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName;
        }

        /// <summary>
        /// Filters go as string extras: the customer Guid is converted with ToString, and unset
        /// filters are put as null.
        /// </summary>
        private void OpenActivityObjectGroupedAgenda(string objectGroupValue)
        {
            string filterCustomerRevision =
                _filterCustomerRevision != null ? _filterCustomerRevision.ToString() : null;

            Intent ObjectGroupedAgenda = new Intent(this, typeof(ActivityObjectGroupedAgenda));
            ObjectGroupedAgenda.PutExtra("ObjectGroupValue", objectGroupValue);

            ObjectGroupedAgenda.PutExtra("FilterCustomerRevision", filterCustomerRevision);
            ObjectGroupedAgenda.PutExtra("FilterSerialNumber", _filterSerialNumber);
            ObjectGroupedAgenda.PutExtra("FilterModelTitle", _filterModelTitle);

            StartActivity(ObjectGroupedAgenda);
        }

        /// <summary>
        /// Rows the adapter reports as locked by an execution constraint ignore taps.
        /// </summary>
        private void ListViewItemClickCallback(object sender, AdapterView.ItemClickEventArgs e)
        {
             
            var EventExecutionSpinner = _ObjectGroupsListView.Adapter as EventExecutionSpinnerAdapter;
                if (EventExecutionSpinner.IsItemLockedForConstraint(e.Position) == false)
                {
                    OpenActivityObjectGroupedAgenda(EventExecutionSpinner[e.Position]);
                }

        }


        /// <summary>
        /// Rebuilds the list with the current filters each time the screen resumes, alerts when no
        /// value matches, and then updates the unsynchronized-instance badge.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();

            await InitObjectValuesSpinner(_filterCustomerRevision, _filterSerialNumber, _filterModelTitle);
            if (_ObjectGroupsListView.Adapter.Count == 0)
            {
                ShowNoValuesAlert();
            }

            await SetNotSynchronizedInstanceBadge();
        }

        /// <summary>
        /// After a sync, the list is rebuilt with the same filters so new data appears; errors go
        /// to ManageException.
        /// </summary>
        protected override async Task OnAfterSync(object sender, EventArgs e)
        {

            ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                await InitObjectValuesSpinner(_filterCustomerRevision, _filterSerialNumber, _filterModelTitle);
            }
            catch (System.Exception ex)
            {
                ManageException(ex);
                HideInfoPanel();
            }
        }

        /// <summary>
        /// The dialog cannot be cancelled and is closed only with OK; it is built here and shown on
        /// the UI thread.
        /// </summary>
        private void ShowNoValuesAlert()
        {
            var dialogBuilder = new AlertDialog.Builder(this);
            dialogBuilder.SetCancelable(false);
            dialogBuilder.SetMessage(App.Instance.Lang.GetTranslation(
                "No values for object grouping found, please contact your designer for more informations"));
            dialogBuilder.SetPositiveButton(App.Instance.Lang.GetTranslation("Ok"),
                (object sender, DialogClickEventArgs args) => { });

            this.RunOnUiThread(() => { dialogBuilder.Create().Show(); });
        }

        private async Task InitObjectValuesSpinner(Guid? customerRevision, string serialNumber, string modelTitle, bool autoOpen = false)
        {
            var alyDeviceGroup = App.Instance.AuthenticatedUser.CurrentCenter.IdCenter;
            var idUser = App.Instance.AuthenticatedUser.CurrentUser.IdUs;

            // Each filter becomes a list of event UIs, or null for no restriction. The title
            // filter matches DsTitle case-insensitively among the events of the current center and
            // user.
            var customerFilters = (customerRevision != null ? EventInfo.GetEventsUI(customerRevision.Value) : null);
            var serialNumbereFilters = (serialNumber != null ? EventInfo.GetEventsUI(serialNumber) : null);
            var titleFilters = (modelTitle != null ? EventInfo.GetEventInfos(alyDeviceGroup, idUser).Where(row => row.DsTitle.Contains(modelTitle, System.StringComparison.CurrentCultureIgnoreCase)).Select(row => row.UiEvent).ToList() : null);

            // A value is kept when its event passes every non-null filter; Distinct makes each
            // value appear once.
            var data = EventInfo.GetEventsObjectValue(App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName).
                               Where(row => (customerFilters == null || customerFilters.Contains(row.UiEvent))
                                            && (serialNumbereFilters == null || serialNumbereFilters.Contains(row.UiEvent))
                                            && (titleFilters == null || titleFilters.Contains(row.UiEvent)))
                                .Select(row => row.TxValue)
                                .Distinct().ToList();

            var adapter = new EventExecutionSpinnerAdapter(this, data, App.Instance.CustomSettingsProvider);

            // The lookup covers all matching values and is built before any trimming.
            await CreateEventExecutionConstraintLookup(
                App.Instance.CustomSettingsProvider.DeviceAgendaSettings.ObjectModeObjectName, adapter.GetItems());

            adapter.SetEventExecutionLookup(_ExecutionConstraintLookup);

            // Join keeps the adapter's order, so this finds the first value with work still to do.
            // Example: A false, B true, C false gives partition 1. If trimming applies, the list
            // shown is B, C. When no value is true, partition equals the count and trimming would
            // remove every value.
            var partitionConstraint = (adapter.GetItems()
                   .Join(_ExecutionConstraintLookup,
                       i => i,
                       c => c.Key,
                       (i, c) => new
                       {
                           Value = i,
                           AtLeastOneToDo = c.Value
                       })).FirstOrDefault(d => d.AtLeastOneToDo);

            int partition = 0;
            if (partitionConstraint == null)
            {
                partition = adapter.GetItems().Count();
            }
            else
            {
                var constraint = partitionConstraint.Value;
                partition = adapter.GetItems().IndexOf(constraint);
            }

            // Trims only when the setting is explicitly false; null or true keeps the full list.
            if (App.Instance.CustomSettingsProvider.DeviceAgendaSettings
                    .ShowFilterOptionsEvenIfAllGroupedEventsAreClosed != null)
            {
                if
                (!App.Instance.CustomSettingsProvider.DeviceAgendaSettings
                    .ShowFilterOptionsEvenIfAllGroupedEventsAreClosed.Value)
                {
                    adapter.UpdateListItem(adapter.GetItems().Skip(partition).ToList());
                }
            }

            // The adapter is swapped and refreshed on the UI thread.
            RunOnUiThread(() =>
            {
                _ObjectGroupsListView.Adapter = adapter;
                ((BaseAdapter)adapter).NotifyDataSetChanged();
            });

            // Opens automatically only when exactly one value remains and a customer or serial
            // filter is set; a title search passes autoOpen true but sets neither, so it never
            // opens automatically.
            if (autoOpen && adapter.GetItems().Count() == 1)
            {
                if(customerRevision != null || serialNumber != null)
                    OpenActivityObjectGroupedAgenda(adapter[0]);
            }
        }

        /// <summary>
        /// The table is computed on a worker thread. The lookup is cleared first so values from an
        /// earlier refresh do not linger, and Add throws if the table returns the same ObjectValue
        /// twice.
        /// </summary>
        private async Task CreateEventExecutionConstraintLookup(string objectName, List<string> objectValues)
        {
            var EventExecutionSpinner = _ObjectGroupsListView.Adapter as EventExecutionSpinnerAdapter;
                var data = await Task.Run(() => EventCompletionLookup.GetLookupTable(objectName, objectValues));

                _ExecutionConstraintLookup.Clear();
                data.ForEach(m =>
                {
                    _ExecutionConstraintLookup.Add(m.ObjectValue, m.AtLeastOneToDo);
                });
        }

        /// <summary>
        /// Clears all three filters and starts the rebuild without awaiting it, so this method
        /// returns before the list updates.
        /// </summary>
        protected override void OnCleanCallback(object sender, EventArgs e)
        {
            base.OnCleanCallback(sender, e);
            _filterCustomerRevision = null;
            _filterModelTitle = null;
            _filterSerialNumber = null;

            InitObjectValuesSpinner(_filterCustomerRevision, _filterSerialNumber, _filterModelTitle).ConfigureAwait(false);
        }

        /// <summary>
        /// The search text becomes the title filter and replaces any other filter.
        /// </summary>
        protected override void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e)
        {
            base.OnSearchCallback(sender, e);
            _filterCustomerRevision = null;
            _filterModelTitle = e.SearchString;
            _filterSerialNumber = null;

            InitObjectValuesSpinner(_filterCustomerRevision, _filterSerialNumber, _filterModelTitle, true).ConfigureAwait(false);
        }

        /// <summary>
        /// The picked customer UI comes back as a string extra and is parsed into a Guid; new Guid
        /// throws on a malformed value.
        /// </summary>
        protected override async Task OnSearchCustomerCallback(object sender, OnActivityResultEventArgs e)
        {
            await base.OnSearchCustomerCallback(sender, e);
            _filterCustomerRevision = new Guid(e.Data.GetStringExtra("PickedCustomerUi"));
            _filterModelTitle = null;
            _filterSerialNumber = null;

            await InitObjectValuesSpinner(_filterCustomerRevision, _filterSerialNumber, _filterModelTitle, true);
        }

        /// <summary>
        /// The scanned barcode data becomes the serial-number filter, replacing the other two.
        /// </summary>
        protected override async Task OnSearchBarcodeCallback(object sender, BarcodeScannerEventArgs e)
        {
            await base.OnSearchBarcodeCallback(sender, e);
            _filterCustomerRevision = null;
            _filterModelTitle = null;
            _filterSerialNumber = e.Data;

            await InitObjectValuesSpinner(_filterCustomerRevision, _filterSerialNumber, _filterModelTitle, true);
        }
    }
}
