/*
 * Shows a pick list of instances limited by filters that arrive in the launching intent as JSON;
 * it is not a list the user can widen. OnCreate hides the new-instance button, builds a
 * FilteredFields from the "JSONFilteredFields" extra, registers the customer and serial-number
 * callbacks, and then loads the list once. LoadInstances hands the filter result to the list
 * adapter and then calls OnLoadedInstances. The two callbacks query open instances not linked to
 * an event, scoped to the authenticated user's current center and user id.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using ValvaRex.Base;
using ValvaRex.Utils;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using TaltaTor.Core.Utils;
using ZXing.Mobile;

namespace ValvaRex
{
    [Activity(Name = "com.ValvaRex.ValvaRex.ActivityFilteredInstances", Label = "", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize )]
    public class ActivityFilteredInstances : AbstractActivityInstances
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The screen only selects existing instances, so the inherited new-instance button is
            // removed from the layout.
            BtnNewInstance.Visibility = ViewStates.Gone;

            var lblTitle = FindViewById<TextView>(Resource.Id.txtCaption);            
            lblTitle.Text = MPApp.Lang.GetTranslation("Select instance");

            // The filters must be built and given their callbacks before LoadInstances runs,
            // because Filter may call back into FilterForCustomer or FilterForBarcode.
            CurrentFilters = new FilteredFields<List<InstanceInfoCustomer>>(JObject.Parse(Intent.GetStringExtra("JSONFilteredFields")));
            CurrentFilters.SetCustomerFilterCallback(FilterForCustomer);
            CurrentFilters.SetSerialNumberFilterCallback(FilterForBarcode);

            // Runs on the UI thread inside OnCreate, so the list is filled before the activity
            // first draws.
            LoadInstances();
        }

        protected override async void OnResume()
        {
            base.OnResume();
            await SetNotSynchronizedInstanceBadge();
        }
            
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The base menu is inflated first; the refresh and clear-filter items are then hidden,
            // because the filter set here is fixed by the caller.
            bool response = base.OnCreateOptionsMenu(menu);
            var refreshFlowItem = menu.FindItem(Resource.Id.menuitemrefreshflow);
            refreshFlowItem.SetVisible(false);

            var refreshDocsItem = menu.FindItem(Resource.Id.menuitemrefreshdocs);
            refreshDocsItem.SetVisible(false);

            var clearFilterItem = menu.FindItem(Resource.Id.menuitemclearfilters);
            clearFilterItem.SetVisible(false);
            return response;
        }
                
        protected override void LoadInstances()
        {
            // AllInstances holds only the filtered result; this screen never has an unfiltered
            // list.
            AllInstances = CurrentFilters.Filter();                        
            ((ListCtlInstanceAdapter)LstInstances.Adapter).UpdateListItem(AllInstances);
            OnLoadedInstances();
        }

        private List<InstanceInfoCustomer> FilterForBarcode(string serialNumber)
        {
            List<InstanceInfoCustomer> returnList = null;
            // The query runs on a thread-pool task, and Wait blocks the caller until it finishes,
            // so the method can return the list synchronously.
            System.Threading.Tasks.Task.Run(() => { returnList = InstanceInfoCustomer.GetBarcodeOpenInstancesNotLinkedToEvent(serialNumber, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs); }).Wait();                        
            return returnList;
        }

        private List<InstanceInfoCustomer> FilterForCustomer(Guid customer)
        {
            List<InstanceInfoCustomer> returnList = null;
            // Same pattern as FilterForBarcode, but it selects by customer id instead of by serial
            // number.
            System.Threading.Tasks.Task.Run(() => { returnList = InstanceInfoCustomer.GetCustomerOpenInstancesNotLinkedToEvent(customer, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs); }).Wait();
            return returnList;
        }
    }
}
