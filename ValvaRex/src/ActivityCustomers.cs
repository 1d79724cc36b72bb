/*
 * Customer picker for the current centre: loads customers on each resume through a FilteredFields
 * object whose callbacks query EntityInfo.GetListOfCustomerWithFilter with type "C". Search text
 * and scanned serial numbers update the filter and reload the list. Picking a row, or a filter
 * that yields exactly one customer, returns that customer's revision GUID as the PickedCustomerUi
 * extra with Result.Ok and finishes the activity.
 */
namespace ValvaRex
{
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using TaltaTor.Core.Barcode;
    using TaltaTor.Core.Business;
    using TaltaTor.Core.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    [Activity(Label = "", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Name = "com.ValvaRex.ValvaRex.ActivityCustomers")]
    public class ActivityCustomers : MainMenuFormNew
    {
        private View lytCustomers;
        private ListView lstCustomers;
        private EntityInfo _PickedCustomer;
        public EntityInfo PickedCustomer
        {
            get { return _PickedCustomer; }
            set { _PickedCustomer = value; }
        }
        #region Filters
        /// <summary>
        /// Holds the current search string and serial number and produces a customer list through
        /// the callbacks registered in OnCreate.
        /// </summary>
        private FilteredFields<List<EntityInfo>> Filters;
        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                if (IsFinishing) return;

                ShowInfoPanelWait(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Please wait loading data"));

                Filters = new FilteredFields<List<EntityInfo>>();
                // Search text and serial number share one callback, so a scanned serial is sent to
                // the query as the search text.
                Filters.SetSearchStringFilterCallback(CustomerFilterCallBack);
                Filters.SetDefaultFilterCallback(LoadDefaultCustomerFilterCallBack);
                Filters.SetSerialNumberFilterCallback(CustomerFilterCallBack);

                lytCustomers = LayoutInflater.Inflate(Resource.Layout.LytCustomFieldMainList, null);
                lytCustomers.FindViewById<TextView>(Resource.Id.lblEmptyMessage).Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("No_data_available");
                SetView(lytCustomers);

                lstCustomers = (ListView)lytCustomers.FindViewById(Resource.Id.lstView);
                // The adapter starts empty and is filled by LoadCustomer.
                lstCustomers.Adapter = new ListCtlClientiAdapter(this);
                ((ListCtlClientiAdapter)lstCustomers.Adapter).ItemClick = CustomerClick;
                lstCustomers.ChoiceMode = ChoiceMode.Single;
                lstCustomers.ItemClick += (sender, e) => {
                    try
                    {
                        ((ListCtlClientiAdapter)(ListCtlClientiAdapter)lstCustomers.Adapter).NotifyDataSetChanged();
                        ((ListCtlClientiAdapter)lstCustomers.Adapter).ItemClick(((ListView)sender).CheckedItemPosition, null);
                    }
                    catch (Exception ex) { ManageException(ex); }
                };

                lstCustomers.EmptyView = lytCustomers.FindViewById<TextView>(Resource.Id.lblEmptyMessage);

            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }


        }

        /// <summary>
        /// The list is reloaded with the current filters each time the screen comes back into view.
        /// </summary>
        protected async override void OnResume()
        {
            try
            {
                base.OnResume();

                ShowInfoPanelWait(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Please wait loading data"));
                await DoSearch();
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            bool result = base.OnCreateOptionsMenu(menu);

            IMenuItem logoutItem = menu.FindItem(Resource.Id.action_switch_operator);
            // The switch-operator action is hidden on this screen.
            logoutItem.SetVisible(false);
            return result;
        }

        #region Customer
        /// <summary>
        /// Wraps LoadCustomer with the wait panel and routes failures to ManageException.
        /// </summary>
        protected async Task DoSearch()
        {
            ShowInfoPanelWait(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Please wait loading data"));
            try
            {
                await LoadCustomer();
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        /// <summary>
        /// Empties the adapter on the calling thread, then filters on a pool thread; a single match
        /// is returned to the caller at once, otherwise the list is sorted by FullName and placed
        /// in the adapter.
        /// </summary>
        private Task LoadCustomer()
        {
            ((ListCtlClientiAdapter)lstCustomers.Adapter).UpdateListItem(new List<EntityInfo>());

            return Task.Run(() =>
            {
                List<EntityInfo> entityList = Filters.Filter();

                #region Check if list contains only one element
                if (entityList.Count == 1)
                {
                    // The always-true predicate simply takes the only element.
                    CustomerChoice(entityList.FirstOrDefault(x => { return true; }).UiRevEntity);
                    return;
                }

                entityList = entityList.OrderBy(x => x.FullName).ToList();
                ((ListCtlClientiAdapter)lstCustomers.Adapter).UpdateListItem(entityList);
                #endregion
            });

        }

        /// <summary>
        /// Blocks the calling thread until the query for the current centre's customers finishes on
        /// a pool thread.
        /// </summary>
        private List<EntityInfo> CustomerFilterCallBack(string searchString)
        {
            List<EntityInfo> returnList = null;
            Task.Run(new Action(() =>
            {
                returnList = EntityInfo.GetListOfCustomerWithFilter(searchString,
                                                               TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                                                               "C",
                                                               Guid.Empty);
            })).Wait();

            return returnList;
        }

        private List<EntityInfo> LoadDefaultCustomerFilterCallBack()
        {
            List<EntityInfo> returnList = null;
            Task.Run(new Action(() =>
            {
                // An empty filter string asks for all customers of the current centre.
                returnList = EntityInfo.GetListOfCustomerWithFilter(string.Empty,
                                                               TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                                                               "C",
                                                               Guid.Empty);
            })).Wait();

            return returnList;
        }

        private void CustomerClick(object sender, EventArgs e)
        {
            try
            {
                // The sender is the boxed row position from either the list tap or the adapter.
                int position = (int)sender;
                EntityInfo bo = ((ListCtlClientiAdapter)lstCustomers.Adapter)[position];
                CustomerChoice(bo.UiRevEntity);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void CustomerChoice(Guid uiCustomerRev)
        {
            Android.Content.Intent result = new Android.Content.Intent();
            // The revision GUID is passed as a string; the caller parses the PickedCustomerUi
            // extra.
            result.PutExtra("PickedCustomerUi", uiCustomerRev.ToString());
            SetResult(Result.Ok, result);
            Finish();
        }
        #endregion

        #region Override search callback
        protected async override void OnCleanCallback(object sender, EventArgs e)
        {
            try
            {
                base.OnCleanCallback(sender, e);
                // Clears every filter and then reloads the full list.
                Filters.CleanFields();
                await DoSearch();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }
        protected async override void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e)
        {
            // The search runs only when the text actually changed.
            if (Filters.SearchString != e.SearchString)
            {
                Filters.SearchString = e.SearchString;
                await DoSearch();
            }
        }
        protected async override Task OnSearchBarcodeCallback(object sender, BarcodeScannerEventArgs e)
        {
            if (Filters.SerialNumber != e.Data)
            {
                Filters.SerialNumber = e.Data;
                // The serial is stored either way, but photo-scanner results do not trigger a
                // search here.
                if (!e.FromPhotoScanner) await DoSearch();
            }
        }
        #endregion
    }

}
