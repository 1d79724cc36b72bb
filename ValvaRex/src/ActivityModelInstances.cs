/*
 * Lists the instances of one workflow model, whose id comes from the "IdModel" intent extra. It
 * lets the user narrow the list by customer or by scanned serial number, or clear those filters.
 * CurrentFilters is built around a loader that returns open instances followed by closed ones.
 * AllInstances keeps that full result, and FilteredInstances is the subset on show. Setting
 * FilteredInstances pushes it to the adapter on the UI thread, which lets the first load run on a
 * background task. The customer and barcode filters work in memory over AllInstances, reading each
 * instance's stored variables. After a load, UpdateUi shows or hides the new-instance button for
 * single-instance models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using ValvaRex.Adapters;
using ValvaRex.Base;
using ValvaRex.Controls;
using ValvaRex.Utils;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using TaltaTor.Core.Utils;
using Newtonsoft.Json.Linq;
using ValvaRex.Exceptions;

namespace ValvaRex
{

    [Activity(Name = "com.ValvaRex.ValvaRex.ActivityModelInstances", Label = "", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ActivityModelInstances : AbstractActivityInstances
    {
        /// <summary>
        /// Any assignment refreshes the adapter through RunOnUiThread, so callers on background
        /// threads and callers on the UI thread can both set it.
        /// </summary>
        private List<InstanceInfoCustomer> FilteredInstances
        {
            get
            {
                return filteredInstances;
            }
            set
            {
                this.filteredInstances = value;
                RunOnUiThread(() =>
                {
                    ((ListCtlInstanceAdapter)LstInstances.Adapter).UpdateListItem(filteredInstances);
                });
            }
        }


        List<InstanceInfoCustomer> filteredInstances;
        private long _idModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // When the base OnCreate has already started finishing the activity, no loading or
            // event wiring is done.
            if (!IsFinishing)
            {
                LoadedInstances += ActivityModelInstances_LoadedInstances;
                // The loader reads _idModel when Filter calls it, not when the lambda is created,
                // so setting _idModel a few lines below still takes effect for the load.
                CurrentFilters = new FilteredFields<List<InstanceInfoCustomer>>(() =>
                {
                    var instsOpen = InstanceInfoCustomer.GetWorkflowSnOpenInstancesNotLinkedToEvent(_idModel, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs);
                    var instsClosed = InstanceInfoCustomer.GetWorkflowSnClosedInstancesNotLinkedToEvent(_idModel, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs);

                    // Open instances are ordered newest DtBegin first and closed ones newest DtEnd
                    // first. Open instances are then placed ahead of all closed ones, whatever
                    // their dates.
                    instsOpen = instsOpen.OrderByDescending((i) => i.DtBegin).ToList();
                    instsClosed = instsClosed.OrderByDescending((i) => i.DtEnd).ToList();

                    var sortedList = new List<InstanceInfoCustomer>();
                    sortedList.AddRange(instsOpen);
                    sortedList.AddRange(instsClosed);
                    return sortedList;
                });

                CurrentFilters.SetCustomerFilterCallback(FilterForCustomer);
                CurrentFilters.SetSerialNumberFilterCallback(FilterForBarcode);
                // A missing extra yields 0 as the model id.
                _idModel = this.Intent.GetLongExtra("IdModel", 0);

                // The first load runs off the UI thread; its list update reaches the UI only
                // through the FilteredInstances setter.
                Task.Run(() =>
                {
                    LoadInstances();
                });
            }
        }

        protected override async void OnResume()
        {
            base.OnResume();
            await SetNotSynchronizedInstanceBadge();
        }

        void ActivityModelInstances_LoadedInstances(object sender, EventArgs e)
        {
            UpdateUi();
        }

        /// <summary>
        /// Acts only when the model revision has non-empty TxParams that mark it as a
        /// single-instance model. In that case, one or more instances with CdStatus "OPEN" make the
        /// button invisible, while it still keeps its layout space. For example, two closed
        /// instances and no open one make it visible. In every other case the button's visibility
        /// is left as it was.
        /// </summary>
        private void UpdateUi()
        {   
            var model = ModelInfo.GetModelInfo(_idModel);
            var modelRev = ModelRevision.GetModelRevision(model.IdModelRev);
            if (!string.IsNullOrEmpty(modelRev.TxParams))
            {
                var serializer = new ValvaRex.Workflows.Serializators.SerializatorFactory().GetSerializator<ValvaRex.Enums.Model.Revision.Params>(ValvaRex.Workflows.Serializators.SerializatorType.Json);
                var currParameters = serializer.Deserialize(modelRev.TxParams);
                if (currParameters.SingleInstanceModel.IsSingleInstanceModel)
                {
                    var openInst = AllInstances.Where((i) => i.CdStatus == "OPEN").ToList();
                    if (openInst.Count > 0)
                    {
                        BtnNewInstance.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                        BtnNewInstance.Visibility = ViewStates.Visible;
                    }
                }
            }
        }


        protected override void LoadInstances()
        {
            try
            {
             
                ShowInfoPanelWait(TaltaTor.Core.Utils.Strings.StringExtensions.translate("Please wait loading data"));
                // AllInstances and FilteredInstances start out as the same list, so clearing the
                // filters can later restore it without a new query.
                AllInstances = CurrentFilters.Filter();
                FilteredInstances = AllInstances;
                OnLoadedInstances();
            }
            catch (Exception ex)
            {
                this.ManageException(ex);
            }
            finally
            {
                HideInfoPanel();
            }
        }

        protected override async void OnNewInstanceClick(object sender, EventArgs e)
        {
            base.OnNewInstanceClick(sender, e);

            try
            {
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                // First checks that this user may start the model, then that the app meets the
                // revision's minimum version. A failed version check throws an InputException,
                // which ManageException handles below.
                if (Model.CanStartNewInstanceFromIdModel(_idModel, App.Instance.AuthenticatedUser.CurrentUser.IdUs))
                {
                    var model = ModelInfo.GetModelInfo(_idModel);
                    if (!TaltaTor.Core.Base.App.Instance.StoreConfig.CheckRevisionMinVersion(model.TxMinVersion))
                        throw new InputException(MPApp.Instance.Lang.GetTranslation("Please note, in order to use this workflow is necessary to check if there is a newer published app version (in the store)"));

                    // InstanceStarter is given this activity type and ActivityDocuments as the
                    // screen to open next.
                    await
                        InstanceStarter.StartNewInstance<ActivityModelInstances>(this, _idModel,
                            typeof (ActivityDocuments));
                 
                }
                else
                {
                    HideInfoPanel();
                    MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("This workflow is not enabled."));
                }       
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
            finally
            {
                // Runs on every path, including success, the not-enabled alert and exceptions, so
                // the wait panel never stays on screen.
                HideInfoPanel();
            }
        }

        protected override async Task OnSearchCustomerCallback (object sender, OnActivityResultEventArgs e)
        {
            // Only an Ok result carries a picked customer; a cancelled picker leaves the current
            // list unchanged.
            if ((int) e.ResultCode == (int) Result.Ok)
            {
                // The picker returns the customer id as a string extra, and new Guid parses it.
                CurrentFilters.Customer = new Guid(e.Data.GetStringExtra("PickedCustomerUi"));
                FilteredInstances = CurrentFilters.Filter();
            }
        }

        protected override void OnCleanCallback (object sender, EventArgs e)
        {
            CurrentFilters.CleanFields();
            // Resets to the cached full list without querying the database again.
            FilteredInstances = AllInstances;
        }

        protected override async Task OnSearchBarcodeCallback (object sender, BarcodeScannerEventArgs e)
        {
            {
                // Unlike the customer callback, this applies the scanned value without checking a
                // result code.
                CurrentFilters.SerialNumber = e.Data;
                FilteredInstances = CurrentFilters.Filter();
            }
        }

        private List<InstanceInfoCustomer> FilterForCustomer (Guid uiCustomer)
        {
            List<InstanceInfoCustomer> returnList = null;
            // Keeps an instance when its "CUSTOMER" variables include an "ENTITY_REVISION" entry
            // of type "UI" whose UiValue equals the picked customer. Each instance costs one
            // variable lookup, and the caller blocks until all are done.
            System.Threading.Tasks.Task.Run(() => { returnList = AllInstances.Where(x => InstanceVariable.GetInstanceVariables(x.UiInstance, "CUSTOMER").FirstOrDefault(var => var.CdVarKey == "ENTITY_REVISION" && var.CdValueType == "UI" && var.UiValue == uiCustomer) != null).ToList(); }).Wait();
            return returnList;
        }

        private List<InstanceInfoCustomer> FilterForBarcode(string serialNumber)
        {
            List<InstanceInfoCustomer> returnList = null;
            // Matches an instance when its "SN" variables include a "VALUE" entry of type "TX"
            // whose text equals the scanned serial exactly.
            System.Threading.Tasks.Task.Run(() => { returnList = AllInstances.Where(x => InstanceVariable.GetInstanceVariables(x.UiInstance, "SN").FirstOrDefault(var => var.CdVarKey == "VALUE" && var.CdValueType == "TX" && var.TxValue == serialNumber) != null).ToList(); }).Wait();
            return returnList;
        }
    }
}
