/*
 * Lists the workflow models of one group, read from the "loadGroup" intent extra and sorted by
 * title, and lets the user open or start one. OnCreate builds the list and wires the adapter's tap
 * and menu callbacks. OnResume reads the group id and runs a sync on a worker thread, and it loads
 * the list through DoSearch only when that sync returns false. DoSearch runs again after a clean
 * callback and, on the UI thread, after a sync. Tapping a model opens its open instances if any
 * exist; otherwise it starts a new instance after a minimum version check.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using ValvaRex.Base;
using System.Threading.Tasks;
using TaltaTor.Core.Business;
using System.Linq;
using TaltaTor.Core.Base.Exceptions;
using ValvaRex.Resources;
using System.Collections.Generic;
using TaltaTor.Core.Logging;
using ValvaRex.Utils;
using Android.Graphics;
using Android.Graphics.Drawables;
using Conditions;

namespace ValvaRex
{
    /// <summary>
    /// The declared configuration changes keep a rotation from recreating the activity, so its
    /// fields and list survive. SingleTask reuses a running instance, so a relaunch comes in
    /// through OnNewIntent instead of OnCreate.
    /// </summary>
    [Activity(Name = "com.ValvaRex.ValvaRex.ActivityDocumentsInGroup", Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = Android.Content.PM.LaunchMode.SingleTask)]
    public class ActivityDocumentsInGroup : MainMenuFormNew
    {
        View lytModel;
        ListView lstModels;
        private long idGroup = long.MinValue;
        List<ModelInfo> modelInfoList;

        protected override void OnCreate(Bundle bundle)
        {            
            try
            {
                base.OnCreate(bundle);
                // The base OnCreate may already have finished the activity, and returning here
                // skips building a view that would never be shown.
                if (IsFinishing) { return; }
                ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));
                // Passing the launch intent through OnNewIntent lets the first launch and later
                // relaunches take the same path.
                this.OnNewIntent(this.Intent);

                lytModel = LayoutInflater.Inflate(Resource.Layout.PanelList_With_Nodata, null);
                SetView(lytModel);
                lytModel.FindViewById<TextView>(Resource.Id.txtInfo).Text = App.Instance.Lang.GetTranslation("No_data_available");
                lstModels = (ListView)lytModel.FindViewById(Resource.Id.lstModels);
                // The adapter labels each row with the DsTitle property of its model.
                lstModels.Adapter = new ListCtlAdapter(this, nameof(ModelInfo.DsTitle), true);
                (lstModels.Adapter as ListCtlAdapter).OpenMenu += ShowListPopup;
                (lstModels.Adapter as ListCtlAdapter).ItemClick = ChoseModel;
                // Single choice mode keeps CheckedItemPosition on the tapped row, and the click
                // handler below reads that position.
                lstModels.ChoiceMode = ChoiceMode.Single;
                
                // The list's own click handler forwards the checked row position as the sender to
                // the adapter's ItemClick, which is ChoseModel, and ChoseModel casts that sender
                // back to int.
                lstModels.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
                {
                    try
                    {
                        (lstModels.Adapter as ListCtlAdapter).NotifyDataSetChanged();
                        (lstModels.Adapter as ListCtlAdapter).ItemClick(((ListView)sender).CheckedItemPosition, new EventArgs());
                    }
                    catch (Exception ex) { ManageException(ex); }
                };
                // The "No_data_available" text stands in for the list whenever the adapter is
                // empty, for example when no group id was passed.
                lstModels.EmptyView = lytModel.FindViewById(Resource.Id.txtInfo);
            }
            catch (Exception e) { ManageException(e); }
            finally { HideInfoPanel(); }
        }

        protected async override void OnResume()
        {
            try
            {
                base.OnResume();
                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                // Read from the latest launch's intent, which OnNewIntent keeps, so a relaunch with
                // another group lists that group. long.MinValue is the marker for a missing group,
                // and DoSearch then shows an empty list.
                idGroup = Intent.GetLongExtra("loadGroup", long.MinValue);

                // SyncOnResume runs off the UI thread. A false result loads the list and refreshes
                // the badge here, and a true result skips both.
                if (!await Task.Run(() => this.SyncOnResume()))
                {
                    DoSearch();
                    await SetNotSynchronizedInstanceBadge();
                }

                // The PDF download runs whatever the sync returned.
                await DownloadPdfOnResume();
            }
            catch (Exception ex)
            { ManageException(ex); }
            finally
            {
                // While the synchronizer still reports that it is working, the wait panel stays
                // visible.
                if (!App.Instance.Synchronizer.IsWorking)
                    HideInfoPanel();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            try
            {
                // Four shared menu actions are hidden before the base prepares the menu. Any
                // failure, such as a missing item, goes to ManageException, and the base call
                // still runs.
                menu.FindItem(Resource.Id.action_wf_delete).SetVisible(false);
                menu.FindItem(Resource.Id.action_wf_copy).SetVisible(false);
                menu.FindItem(Resource.Id.action_wf_documents).SetVisible(false);
                menu.FindItem(Resource.Id.action_refresh).SetVisible(false);
            }
            catch (Exception e) { ManageException(e); }

            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Rebuilds the adapter's rows. A missing group (long.MinValue) passes an empty list, so
        /// the empty view shows. Otherwise models are queried by group, current center, user and
        /// role code, then ordered by title.
        /// </summary>
        protected void DoSearch()
        {
            List<ModelListItem> modelItems = new List<ModelListItem>();
            if (idGroup != long.MinValue)
            {
                List<ModelInfo> models = ModelInfo.GetWorkflowModelsByIdGroup(idGroup, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode);
                models = models.OrderBy(doc => doc.DsTitle).ToList();

                models.ForEach(gInfo =>
                {
                    modelItems.Add(new ModelListItem(gInfo));
                });
            }
            (lstModels.Adapter as ListCtlAdapter).UpdateListItem(modelItems);
        }

        /// <summary>
        /// Invoked with the row position boxed as the sender. Rows that are not models are ignored.
        /// </summary>
        private async void ChoseModel(object sender, EventArgs e)
        {
            try
            {
                ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));
                int position = (int)sender;
                ModelListItem item = (lstModels.Adapter as ListCtlAdapter)[position];

                if (item.IsModel)
                {
                    ModelInfo boModelInfo = (ModelInfo)item.Item;
                    // Counts the open instances of this model for the current center and user that
                    // are not linked to an event.
                    int counter = InstanceInfo.CountWorkflowSnOpenInstancesNotLinkedToEvent(boModelInfo.IdModel, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs);
                    // Any open instance, even one, sends the user to the instance list instead of
                    // starting a new one.
                    if (counter > 0)
                    {
                        Intent intent = new Intent(this, typeof(ActivityModelInstances));
                        intent.PutExtra("IdModel", boModelInfo.IdModel);
                        this.StartActivity(intent);
                    }
                    else
                    {
                        // An app revision below the model's TxMinVersion throws an InputException,
                        // which ManageException reports to the user, and no instance is started.
                        if (!App.Instance.StoreConfig.CheckRevisionMinVersion(boModelInfo.TxMinVersion))
                        {
                            throw new InputException(MPApp.Instance.Lang.GetTranslation("Please note, in order to use this workflow is necessary to check if there is a newer published app version (in the store)"));
                        }

                        await InstanceStarter.StartNewInstance<ActivityDocumentsInGroup>(this, boModelInfo.IdModel, typeof(ActivityDocumentsInGroup));
                    }
                }
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        private void GoToArchive(ModelInfo modelInfo)
        {
            try
            {
                // A null model throws here, and the catch reports it instead of starting the
                // activity.
                Condition.Requires(modelInfo).IsNotNull();
                ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));
                Intent intent = new Intent(this, typeof(ActivityModelInstances));
                intent.PutExtra("IdModel", modelInfo.IdModel);
                this.StartActivity(intent);
                return;
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        /// <summary>
        /// Opens a popup menu for the row at the position given as the sender. The history action
        /// of that menu opens the model's instance list through GoToArchive.
        /// </summary>
        protected void ShowListPopup(object sender, EventArgs e)
        {
            ModelInfo boModelInfo = null;
            try
            {
                int position = (int)sender;
                ModelListItem item = (lstModels.Adapter as ListCtlAdapter)[position];

                boModelInfo = (ModelInfo)item.Item;
                PopUpManagerView view = new PopUpManagerView(PopUpManagerViewTypes.Models);

                PopUpManager manager = new PopUpManager(this, ListViewUtility.GetViewAtPosition(lstModels, position), view);
                // The lambda captures boModelInfo, so the history action acts on the model of the
                // row that opened the popup.
                manager.SetHistoryCallback(s => GoToArchive(boModelInfo));
                manager.SetHistorySender(boModelInfo);
                manager.Show();

                // The row is highlighted only when the popup shows at least one item, and closing
                // the menu sets its background back to transparent.
                if (manager.HasVisibleItems())
                {
                    var viewToColor = ListViewUtility.GetViewAtPosition(lstModels, position);                    
                    // An alpha of 100 out of 255 gives a colour about 39% opaque over the row.
                    Color color = Color.Argb(100, 152, 251, 152); // VerdePastello
                    ColorDrawable colorDrawable = new ColorDrawable(color);
                    viewToColor.SetBackgroundDrawable(colorDrawable);

                    manager.CloseMenu += (s, ea) =>
                    {
                        ColorDrawable transparentDrawable = new ColorDrawable(Color.Transparent);
                        viewToColor.SetBackgroundDrawable(transparentDrawable);
                    };
                }
            }
            catch (Exception ex) { ManageException(ex); }
        }

        protected override void OnCleanCallback(object sender, EventArgs e)
        {
            try
            {
                // After the base clean handling, the list is reloaded from the database.
                base.OnCleanCallback(sender, e);
                ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));
                DoSearch();
            }
            catch (Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        protected override async Task OnAfterSync(object sender, EventArgs e)
        {
            // Sync completion may arrive off the UI thread, and DoSearch updates the adapter, so
            // it is posted to the UI thread. The returned task completes without waiting for that
            // reload.
            this.RunOnUiThread(() =>
            {
                DoSearch();
            });
        }
    }
}
