/*
 * Lists the workflow models open to the current center, user and role, with model groups first and
 * models after them, and routes a tap on a row into the group screen, into the open-instance list,
 * or into starting a new instance. Search state lives in one shared filters object. It is rebuilt
 * from a JSON intent extra on create, narrowed by the search-text, customer and barcode callbacks,
 * and cleared after each lookup or sync so the next refresh starts unfiltered. OnCreate must run
 * first, because it builds filters and the list adapter that DoSearch, ChoseModel and
 * ShowListPopup all read. On resume a sync runs on a worker thread, and the list is rebuilt here
 * only when that call returns false.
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

using TaltaTor.Core.Business;
using ValvaRex.Base;

using Conditions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Utils;
using TaltaTor.Core.Base;
using TaltaTor.Core.Barcode;
using ValvaRex.Enums.Model.Formula.ApplicationEvents;
using ValvaRex.Enums.Settings.CustomSettings;
using TaltaTor.Core.Utils;
using Enums = ValvaRex.Enums.Model.Formula;

namespace ValvaRex {
  /// <summary>
  /// SingleTask reuses a running instance of this activity instead of stacking a new one. Declaring
  /// orientation and screen-size changes stops rotation from recreating the activity, so filters
  /// and the adapter survive it.
  /// </summary>
  [Activity(Name = "com.ValvaRex.ValvaRex.ActivityDocuments", Label = "", LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
  public class ActivityDocuments : MainMenuFormNew {
    /// <summary>
    /// Root view inflated in OnCreate; the list and the empty-state text are looked up inside it.
    /// </summary>
    private View lytModel = null;
    private ListView lstModels = null;
    /// <summary>
    /// Typed by List&lt;ModelInfo&gt; because that is what the search-text and default callbacks
    /// registered on it return.
    /// </summary>
    private FilteredFields<List<ModelInfo>> filters;
    protected override void OnCreate(Bundle bundle) {
      try {
        base.OnCreate(bundle);
        // The return still passes through finally, so HideInfoPanel runs even though no panel was
        // shown yet.
        if (IsFinishing) return;

        ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

        // Passes the launching intent through the same handler that later intents reach when this
        // SingleTask activity is reused.
        OnNewIntent(Intent);

        // A missing extra becomes an empty string, so the else branch builds empty filters; the
        // JSON has the form that GetJSONFilteredFields produces in the search callbacks below.
        var jsonFilteredFields = this.Intent.GetStringExtra("JSONFilteredFields") ?? string.Empty;

        if (jsonFilteredFields != string.Empty) {
          filters = new FilteredFields<List<ModelInfo>>(JObject.Parse(jsonFilteredFields));
        } else {
          filters = new FilteredFields<List<ModelInfo>>();
        }

        // Must follow the filter creation above, since it registers callbacks on that object.
        InitializeFilteredFieldsCallback();

        lytModel = LayoutInflater.Inflate(Resource.Layout.ListView, null);

        SetView(lytModel);

        
        lytModel.FindViewById<TextView>(Resource.Id.txtNoDataAvaible).Text = App.Instance.Lang.GetTranslation("No_data_available");
        lstModels = (ListView)lytModel.FindViewById(Resource.Id.lstMain);
        lstModels.Adapter = new ListCtlAdapter(this, "DsTitle");

        ((ListCtlAdapter)lstModels.Adapter).OpenMenu += ShowListPopup;
        ((ListCtlAdapter)lstModels.Adapter).ItemClick = ChoseModel;

        lstModels.ChoiceMode = ChoiceMode.Single;
        // With ChoiceMode.Single the tapped row becomes the checked one, and its
        // CheckedItemPosition is passed as a boxed int sender, which ChoseModel unboxes.
        lstModels.ItemClick += ((sender, e) => {
          try {
            ((BaseAdapter)((ListCtlAdapter)lstModels.Adapter)).NotifyDataSetChanged();
            ((ListCtlAdapter)lstModels.Adapter).ItemClick(((ListView)sender).CheckedItemPosition, new EventArgs());
          } catch (Exception ex) {
            ManageException(ex);
          }
        });
        // Shows the translated no-data text whenever the adapter holds no rows.
        lstModels.EmptyView = (TextView)lytModel.FindViewById(Resource.Id.txtNoDataAvaible);
      } catch (Exception ex) {
        ManageException(ex);
      } finally {
        HideInfoPanel();
      }
    }

    /// <summary>
    /// Async void because it overrides a lifecycle method, so every exception must be caught here
    /// rather than awaited by a caller.
    /// </summary>
    protected override async void OnResume() {
      try {
        base.OnResume();

        ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

        // When SyncOnResume returns true the refresh below is skipped; OnAfterSync is the path
        // that then clears filters and reruns DoSearch.
        var returnFromSync = await Task.Run(() => {
          return SyncOnResume();
        });

        if (!returnFromSync) {
          DoSearch();
          await SetNotSynchronizedInstanceBadge();
        }

        // The PDF step runs whether or not a sync was started.
        await DownloadPdfOnResume();
      } catch (Exception ex) {
        ManageException(ex);
      } finally {
        // The wait panel stays up while the synchronizer is still working, leaving its removal to
        // the sync path.
        if (!App.Instance.Synchronizer.IsWorking) {
          HideInfoPanel();
        }
      }
    }

    protected override void OnPause() {
      base.OnPause();
    }

    public override bool OnPrepareOptionsMenu(IMenu menu) {
      try {
        // Done on every menu preparation. An exception here is passed to ManageException, and base
        // is still called.
        menu.FindItem(Resource.Id.menuSearchLocation).SetVisible(false);
        menu.FindItem(Resource.Id.menuSignature).SetVisible(false);
        menu.FindItem(Resource.Id.menuGraph).SetVisible(false);
      } catch (Exception ex) {
        ManageException(ex);
      }
      return base.OnPrepareOptionsMenu(menu);
    }

    /// <summary>
    /// Groups are sorted by name and come first, followed by models sorted by title; only models
    /// are narrowed by SearchString. Example: groups "B", "A" and models "Valve", "Pump" with an
    /// empty search give A, B, Pump, Valve.
    /// </summary>
    protected void DoSearch() {
      List<ModelListItem> modelItems = new List<ModelListItem>();

      var modelsGroup = ModelsGroupInfo.GetModelsGroupInfoByCenter(App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
      modelsGroup = modelsGroup.OrderBy(doc => doc.DsModelGroupName).ToList();
      modelsGroup.ForEach((gInfo) => {
        modelItems.Add(new ModelListItem(gInfo));
      });

      var models = ModelInfo.GetWorkflowModelsByNameOrType(filters.SearchString, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
      models = models.OrderBy(doc => doc.DsTitle).ToList();
      models.ForEach((mInfo) => {
        modelItems.Add(new ModelListItem(mInfo));
      });

      ((ListCtlAdapter)lstModels.Adapter).UpdateListItem(modelItems);
    }

    /// <summary>
    /// A group row opens ActivityDocumentsInGroup. For a model row, any open instances not linked
    /// to an event send the user to the instance list instead of starting a new one: a count of 2
    /// opens ActivityModelInstances, while 0 goes through the version check and then starts a new
    /// instance.
    /// </summary>
    private async void ChoseModel(object sender, EventArgs e) {
      try {
        ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

        // The sender is the row position forwarded by the list's ItemClick handler in OnCreate.
        int position = (int)sender;
        var item = ((ListCtlAdapter)lstModels.Adapter)[position];
        if (item.IsGroup) {
          ModelsGroupInfo mgInfo = (ModelsGroupInfo)item.Item;

          Intent intent = null;
          intent = new Intent(this, typeof(ActivityDocumentsInGroup));
          intent.PutExtra("loadGroup", mgInfo.IdModelGroup);
          StartActivity(intent);

        } else {
          ModelInfo mInfo = (ModelInfo)item.Item;

          int cnt = InstanceInfo.CountWorkflowSnOpenInstancesNotLinkedToEvent(mInfo.IdModel, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs);
          if (cnt > 0) {
            Intent intent = new Intent(this, typeof(ActivityModelInstances));
            intent.PutExtra("IdModel", mInfo.IdModel);
            StartActivity(intent);
          } else {
            // The InputException is caught below and shown through ManageException, so no instance
            // is started when the app version is below the model's minimum.
            if (!App.Instance.StoreConfig.CheckRevisionMinVersion(mInfo.TxMinVersion)) {
              throw new InputException(MPApp.Instance.Lang.GetTranslation("Please note, in order to use this workflow is necessary to check if there is a newer published app version (in the store)"));
            }

            // Passes this activity's type as the starting activity for the new instance.
            await InstanceStarter.StartNewInstance(this, mInfo.IdModel, typeof(ActivityDocuments));
          }
        }
      } catch (Exception ex) {
        ManageException(ex);
      } finally {
        HideInfoPanel();
      }
    }

    /// <summary>
    /// Opens the instance list for one model; a null model fails the Requires check and ends in
    /// ManageException.
    /// </summary>
    private void GoToArchive(ModelInfo modelInfo) {
      try {
        Condition.Requires(modelInfo).IsNotNull();

        ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

        var intent = new Intent(this, typeof(ActivityModelInstances));
        intent.PutExtra("IdModel", modelInfo.IdModel);
        StartActivity(intent);
      } catch (Exception ex) {
        ManageException(ex);
      } finally {
        HideInfoPanel();
      }
    }

    /// <summary>
    /// Only model rows get a popup; a tap on a group row does nothing. The history entry captures
    /// the tapped model and opens its archive through GoToArchive.
    /// </summary>
    protected void ShowListPopup(object sender, EventArgs e) {
      try {
        int position = (int)sender;
        var item = ((ListCtlAdapter)lstModels.Adapter)[position];
        if (!item.IsGroup) {
          ModelInfo boModelInfo = (ModelInfo)item.Item;
          var menuView = new PopUpManagerView(PopUpManagerViewTypes.Models);
          var popUpManager = new PopUpManager(this, ListViewUtility.GetViewAtPosition(lstModels, position), menuView);
          popUpManager.SetHistoryCallback(s => { GoToArchive(boModelInfo); });
          popUpManager.SetHistorySender(boModelInfo);
          popUpManager.Show();


          // The row is tinted only when the popup has something to show, and CloseMenu resets it
          // to transparent. Alpha 100 of 255 makes the green about 39% opaque.
          if (popUpManager.HasVisibleItems()) {
            var viewToColor = ListViewUtility.GetViewAtPosition(lstModels, position);
            var c = Android.Graphics.Color.Argb(100, 152, 251, 152);
            var background = new Android.Graphics.Drawables.ColorDrawable(c);
            viewToColor.SetBackgroundDrawable(background);
            popUpManager.CloseMenu += (s, ea) => {
              var background2 = new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent);
              viewToColor.SetBackgroundDrawable(background2);
            };
          }
        }
      } catch (Exception ex) {
        this.ManageException(ex);
      }
    }

    /// <summary>
    /// Does nothing when no barcode-scan expression is configured, although finally still hides the
    /// panel. Otherwise it runs the expression for the model-list menu with the scanned data and
    /// type. An ERROR status shows the message, beeps and stops. A non-empty model name is looked
    /// up on a worker thread: if found, a new instance starts with the returned barcode and
    /// variable name, and if not found, an alert is shown. An empty model name ends without action.
    /// </summary>
    protected async Task CheckAndStartModelAutomatically(BarcodeScannerEventArgs e, Type startingActivity) {
      try {
        ShowInfoPanelWait("Please wait loading data".translate());

        DeviceMenuSettings deviceMenuSettings = App.Instance.CustomSettingsProvider.DeviceMenuSettings;
        if (string.IsNullOrEmpty(deviceMenuSettings.DeviceMenuEvents.OnBarcodeScanImplementation)) return;

        var result = new ValvaRex.Workflows.Formula.Formula(Enums.Platform.Platform.Android).ExecuteBarcodeScanInMenuExpression(Enums.Model.Formula.Enums.Menu.MODEL_LIST
                                                                                                                          , e.Data
                                                                                                                          , e.BarcodeType
                                                                                                                          , deviceMenuSettings.DeviceMenuEvents.OnBarcodeScanImplementation);

        if (result.Status == Enums.Model.Formula.Enums.OnBarcodeScanStatus.ERROR) {
          var builder = new AlertDialog.Builder(this).Create();
          builder.SetTitle(MPApp.Lang.GetTranslation("Error"));
          builder.SetMessage(result.Message);
          builder.SetCanceledOnTouchOutside(true);
          builder.Show();

          ScannerErrorBip();

          return;
        }

        if (!string.IsNullOrEmpty(result.Model)) {
          var modelInfo = await Task.Run(() => {
            return ModelInfo.GetCurrentModelInfoFromTitle(result.Model, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
          });

          if (modelInfo != null) {
            await InstanceStarter.StartNewInstance(this, modelInfo.IdModel, startingActivity, result.Barcode, result.VariableName);
          } else {
            // Builds the dialog on the UI thread, because the await above may resume elsewhere.
            RunOnUiThread(() => {
              var builder = new AlertDialog.Builder(this).Create();
              builder.SetTitle(MPApp.Lang.GetTranslation("Error"));
              builder.SetMessage(App.Instance.Lang.GetTranslation("Unable to find model {0}", result.Model));
              builder.SetCanceledOnTouchOutside(true);
              builder.Show();

              ScannerErrorBip();
            });
          }
        }
      } catch (Exception ex) {
        ManageException(ex);
      } finally {
        HideInfoPanel();
      }
    }

    /// <summary>
    /// Clears every filter and rebuilds the unfiltered list.
    /// </summary>
    protected override void OnCleanCallback(object sender, EventArgs e) {
      try {
        base.OnCleanCallback(sender, e);

        ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

        filters.CleanFields();

        DoSearch();
      } catch (Exception ex) {
        ManageException(ex);
      } finally {
        HideInfoPanel();
      }
    }

    /// <summary>
    /// Marshals to the UI thread because the list adapter is updated from here.
    /// </summary>
    protected override async Task OnAfterSync(object sender, EventArgs e) {
      RunOnUiThread(() => {
        filters.CleanFields();

        DoSearch();
      });
    }

    /// <summary>
    /// Acts only on Result.Ok. The customer id is parsed and counted on a worker thread. An
    /// exception there is handled inside it, so InstancesCount stays 0 and the no-instance alert
    /// branch runs. With one or more instances, the customer is put into filters and the whole
    /// filter set is sent as JSON to ActivityFilteredInstances.
    /// </summary>
    protected override async Task OnSearchCustomerCallback(object sender, OnActivityResultEventArgs e) {
      try {
        if (e.ResultCode == Result.Ok) {
          int InstancesCount = 0;
          var customer = Guid.Empty;

          ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

          await Task.Run(() => {
            try {
              customer = new Guid(e.Data.GetStringExtra("PickedCustomerUi"));

              InstancesCount = Instance.CountInstancesByCustomer(customer,
                                                      App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                                                      App.Instance.AuthenticatedUser.CurrentUser.IdUs);
            } catch (Exception ex) {
              ManageException(ex);
            } finally {
              HideInfoPanel();
            }
          });

          if (InstancesCount == 0) {
            var customerInfo = EntityInfo.GetEntityInfoFromUiRevision(customer);
            MPApp.Instance.Alert(this, MPApp.Lang.GetTranslation("No instance found with customer {0}", customerInfo.FullName));
          } else {
            var intent = new Intent(this, typeof(ActivityFilteredInstances));
            filters.Customer = customer;
            intent.PutExtra("JSONFilteredFields", filters.GetJSONFilteredFields().ToString());

            StartActivity(intent);
          }
        }

        // Runs on every path, cancel included, after the intent has been built, so the customer
        // does not stay in the filters for the next search.
        filters.CleanFields();
      } catch (Exception ex) {
        ManageException(ex);
      }
    }

    protected override async Task OnSearchBarcodeCallback(object sender, TaltaTor.Core.Barcode.BarcodeScannerEventArgs e) {
      try {
        await base.OnSearchBarcodeCallback(sender, e);

        // The serial number is stored in filters so that, if instances exist, it travels in the
        // JSON extra.
        filters.SerialNumber = e.Data;

        var existsInstances = Instance.CountInstancesBySN(filters.SerialNumber,
                                                  App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                                                  App.Instance.AuthenticatedUser.CurrentUser.IdUs);
        // With no instance for this serial number, the scan is reused to try starting a model
        // directly from the configured barcode expression.
        if (existsInstances == 0) {

          filters.CleanFields();
          await CheckAndStartModelAutomatically(e,typeof(ActivityDocuments));
        }
        else {
          var intent = new Intent(this, typeof(ActivityFilteredInstances));
          intent.PutExtra("JSONFilteredFields", filters.GetJSONFilteredFields().ToString());

          StartActivity(intent);
        }
        // Cleared only after the intent extra has been serialized, so the target activity still
        // receives the serial number.
        filters.CleanFields();
      } catch (Exception ex) {
        ManageException(ex);
      }
    }

    /// <summary>
    /// Gives filters the query functions it uses for search text and for its default unfiltered
    /// result.
    /// </summary>
    private void InitializeFilteredFieldsCallback() {
      filters.SetSearchStringFilterCallback(StringFilterCallBack);
      filters.SetDefaultFilterCallback(DefaultCallBack);
    }

    private List<ModelInfo> SerialNumberCallBack(string serialNumber) {
      List<ModelInfo> returnList = null;
      Task.Run(() => {
        returnList = ModelInfo.GetWorkflowModelsByNameOrType(filters.SearchString, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
      }).Wait();
      return returnList;
    }


    /// <summary>
    /// Runs the query on a worker thread and blocks with Wait until it finishes. A failure in the
    /// query surfaces from Wait as an AggregateException in the caller.
    /// </summary>
    private List<ModelInfo> StringFilterCallBack(string word) {
      List<ModelInfo> returnList = null;
      Task.Run(() => {
        returnList = ModelInfo.GetWorkflowModelsByNameOrType(word, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
      }).Wait();
      return returnList;
    }

    /// <summary>
    /// An empty search string returns every workflow model visible to the current center, user and
    /// role.
    /// </summary>
    private List<ModelInfo> DefaultCallBack() {
      List<ModelInfo> returnList = null;
      Task.Run(() => {
        returnList = ModelInfo.GetWorkflowModelsByNameOrType(string.Empty, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
      }).Wait();
      return returnList;
    }

    /// <summary>
    /// Requeries only when the text actually changed, so submitting the same search twice does not
    /// rebuild the list.
    /// </summary>
    protected override void OnSearchCallback(object sender, SearchFormDialogClickEventArgs e) {

      if (filters.SearchString != e.SearchString) {
        filters.SearchString = e.SearchString;
        DoSearch();
      }

    }
  }
}
