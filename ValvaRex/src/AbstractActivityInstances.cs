/*
 * Base Android screen that lists work instances and lets the user open, abort, modify or download
 * a PDF of them. Subclasses supply LoadInstances to fill the list and OnNewInstanceClick for the
 * new-instance button. OnCreate inflates the layout and wires the list: a tap is forwarded to the
 * adapter's ItemClick, which is set to InstanceSelectionHandler, and a long press or the adapter's
 * OpenMenu event runs ShowListPopup. The popup's callbacks lead to the abort dialog, the PDF
 * download and the edit flow. The abort paths reload the list through LoadInstances before running
 * StartSynchronization, and a wait panel is shown and hidden around each long step.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Java.Lang;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using System.Collections.Generic;
using ValvaRex.Base;
using ValvaRex.Enums.Model;
using ValvaRex.Utils;

using Enum = System.Enum;

using View = Android.Views.View;
using AlertDialog = Android.App.AlertDialog;
using System.Threading.Tasks;
using System;
using Conditions;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;

namespace ValvaRex
{
    /// <summary>
    /// The activity handles orientation and screen-size changes itself instead of being recreated,
    /// so the inflated list and its adapter survive rotation.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public abstract class AbstractActivityInstances : MainMenuFormNew
    {
        private View lytInstance;
        private Button btnNewInstance;
        private ListView lstInstances;

        /// <summary>
        /// Filter state kept for subclasses through CurrentFilters; no code in this class reads it.
        /// </summary>
        private FilteredFields<List<InstanceInfoCustomer>> _currFilters;

        /// <summary>
        /// Full instance list kept for subclasses through AllInstances; this class does not read it
        /// either.
        /// </summary>
        private List<InstanceInfoCustomer> _allInstances;

        /// <summary>
        /// Subclasses fill the list here; the abort flows call it again so the list shows the new
        /// status.
        /// </summary>
        protected abstract void LoadInstances();

        protected FilteredFields<List<InstanceInfoCustomer>> CurrentFilters
        {
            get { return _currFilters; }
            set { _currFilters = value; }
        }

        protected List<InstanceInfoCustomer> AllInstances
        {
            get { return _allInstances; }
            set { _allInstances = value; }
        }

        protected ListView LstInstances { get { return lstInstances; } }

        protected Button BtnNewInstance { get { return btnNewInstance; } }

        /// <summary>
        /// Raised through OnLoadedInstances, with this activity as the sender.
        /// </summary>
        public event EventHandler LoadedInstances;

        /// <summary>
        /// Builds the list screen under a wait panel that the finally block hides, even when setup
        /// fails.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // The base OnCreate may already have finished the activity, and building views
                // would then be wasted.
                if (IsFinishing)
                {
                    return;
                }

                ShowInfoPanelWait(ValvaRex.Base.MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

                lytInstance = this.LayoutInflater.Inflate(Resource.Layout.LytInstancesList, (ViewGroup)null);

                TextView tvw_NoData = lytInstance.FindViewById<TextView>(Resource.Id.tvw_NoData);
                tvw_NoData.Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("No_data_available");

                this.SetView(lytInstance);

                btnNewInstance = (Button)lytInstance.FindViewById(Resource.Id.btnNewInstance);
                btnNewInstance.Click += OnNewInstanceClick;

                lstInstances = (ListView)lytInstance.FindViewById(Resource.Id.lstInstances);
                lstInstances.Adapter = new ListCtlInstanceAdapter(this);

                // The tap goes through the adapter, which receives the position Android marked as
                // checked; InstanceSelectionHandler later casts that sender to int.
                lstInstances.ItemClick += (object sender, ListView.ItemClickEventArgs e) =>
                {
                    try
                    {
                        ((ListCtlInstanceAdapter)lstInstances.Adapter).NotifyDataSetChanged();
                        ((ListCtlInstanceAdapter)lstInstances.Adapter).ItemClick(((ListView)sender).CheckedItemPosition,
                             new EventArgs());
                    }
                    catch (System.Exception ex)
                    {
                        ManageException(ex);
                    }
                };

                ((ListCtlInstanceAdapter)lstInstances.Adapter).ItemClick = InstanceSelectionHandler;
                ((ListCtlInstanceAdapter)lstInstances.Adapter).OpenMenu += ShowListPopup;

                // Single choice mode makes CheckedItemPosition follow the tapped row, which the
                // click lambda above relies on.
                lstInstances.ChoiceMode = ChoiceMode.Single;
                lstInstances.ItemLongClick += ShowListPopup;
                // When the adapter has no rows, the list is hidden and the translated no-data text
                // is shown instead.
                lstInstances.EmptyView = lytInstance.FindViewById(Resource.Id.tvw_NoData);

            }
            catch (System.Exception ex) { ManageException(ex); }
            finally { HideInfoPanel(); }
        }

        /// <summary>
        /// The filter and manual-sync actions inherited from the base menu are hidden on this
        /// screen; the base result is returned unchanged.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            bool retValue = base.OnCreateOptionsMenu(menu);

            IMenuItem filterItem = menu.FindItem(Resource.Id.actionFilter);
            filterItem.SetVisible(false);

            IMenuItem manualSyncItem = menu.FindItem(Resource.Id.actionManualSync);
            manualSyncItem.SetVisible(false);

            return retValue;
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Builds the popup for the pressed row, choosing its items from CdStatus. CLOSED rows get
        /// the completed menu with abort, PDF and modify. OPEN rows get abort and PDF. Any other
        /// status gets only abort. Both the long press and the adapter's OpenMenu event use this
        /// handler.
        /// </summary>
        protected void ShowListPopup(System.Object sender, AdapterView.ItemLongClickEventArgs e)
        {
            try
            {
                var instanceSelected = ((ListCtlInstanceAdapter)this.LstInstances.Adapter)[e.Position];

                PopUpManagerViewTypes popupType;
                if(instanceSelected.CdStatus == "CLOSED")
                {
                    popupType = PopUpManagerViewTypes.InstancesCompleted;
                }
                else
                {
                    popupType = PopUpManagerViewTypes.Instances;
                }

                PopUpManager popUpManager = new PopUpManager(this, ListViewUtility.GetViewAtPosition(lstInstances, e.Position), new PopUpManagerView(popupType));

                // Abort is wired for every status; the sender set next is the object the callback
                // receives as s.
                popUpManager.SetAbortCallback(async (object s) =>
                {
                    await ShowAbortInstaceDialog((TaltaTor.Core.Business.InstanceInfo)s);
                });
                popUpManager.SetAbortSender(instanceSelected);

                // The PDF callback shows the wait panel before the download and hides it in
                // finally, whether or not the download succeeds.
                if (instanceSelected.CdStatus == "CLOSED" || instanceSelected.CdStatus == "OPEN")
                {
                    popUpManager.SetPdfCallback(async (object s) =>
                    {
                        try
                        {
                            this.ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));
                            await GetPdfClickHandler(instanceSelected);
                        }
                        catch (System.Exception ex) { ManageException(ex); }
                        finally { HideInfoPanel(); }
                    });
                    popUpManager.SetPdfSender(instanceSelected);
                }
                // Only completed instances can be reopened for editing, through Modify.
                if (instanceSelected.CdStatus == "CLOSED")
                {
                    popUpManager.SetModifyCallback((object s) =>
                    {
                            OnPopupMenuModifyClick(instanceSelected);
                    });
                    popUpManager.SetAbortSender(instanceSelected);
                    popUpManager.SetPdfCallback(async (object s) =>
                    {
                        try
                        {
                            this.ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));
                            await GetPdfClickHandler(instanceSelected);
                        }
                        catch (System.Exception ex) { ManageException(ex); }
                        finally { HideInfoPanel(); }
                    });
                    popUpManager.SetPdfSender(instanceSelected);
                }

                // Delete is never offered here; removal goes through abort instead.
                popUpManager.SetVisibleItem(Resource.Id.PopupMenu_DELETE, false);
                popUpManager.Show();
                // The row is highlighted only when the popup shows something. Argb(100, …) is a
                // pale green at about 40 percent opacity (100 of 255), and it is reset to
                // transparent when the menu closes.
                if (popUpManager.HasVisibleItems())
                {
                    var viewToColor = ListViewUtility.GetViewAtPosition(lstInstances, e.Position);
                    Android.Graphics.Color color = Android.Graphics.Color.Argb(100, 152, 251, 152);
                    ColorDrawable colorDrawable = new ColorDrawable(color);
                    viewToColor.SetBackgroundDrawable(colorDrawable);
                    popUpManager.CloseMenu += (s, ea) =>
                    {
                        ColorDrawable colorDrawableBack = new ColorDrawable(Color.Transparent);
                        viewToColor.SetBackgroundDrawable(colorDrawableBack);
                    };
                }
            }
            catch (System.Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the tapped instance for editing; sender is the row position. The list is disabled
        /// while this runs so a second tap cannot start another open. The finally block re-enables
        /// the list and hides the panel on every exit, including the early return.
        /// </summary>
        private async void InstanceSelectionHandler(System.Object sender, EventArgs e)
        {
            try
            {
                ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));

                lstInstances.Enabled = false;

                int posList = (int)sender;

                var boModelInfo = ((ListCtlInstanceAdapter)this.LstInstances.Adapter)[posList];

                // Only OPEN instances open on a tap; CLOSED ones are reached through Modify in the
                // popup.
                if (boModelInfo.CdStatus != "OPEN")
                {
                    return;
                }

                // Multiuser instances go through CheckAndEditMultiuserInstance on a worker thread,
                // and their errors are handled inside that task.
                if (boModelInfo.IsMultiuser)
                {
                    ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                    await Task.Run(async () =>
                    {
                        try
                        {
                            await InstanceStarter.CheckAndEditMultiuserInstance(this, boModelInfo, typeof(ActivityDocuments));
                        }
                        catch (System.Exception ex)
                        {
                            ManageException(ex);
                        }
                        finally
                        {
                            HideInfoPanel();
                        }
                    });

                    return;
                }

                // Single-user instances start editing directly from their UiInstance, in
                // ActivityDocuments.
                await InstanceStarter.StartEditInstance(this, boModelInfo.UiInstance, typeof(ActivityDocuments));
            }
            catch (System.Exception ex)
            {
                ManageException(ex);
            }
            finally
            {
                lstInstances.Enabled = true;
                HideInfoPanel();
            }
        }

        /// <summary>
        /// Asks for confirmation before aborting. On Yes, a single-user instance is marked ABORTED
        /// locally, the change is logged and the list reloaded, and then a sync runs. A multiuser
        /// instance is handed to CheckAndDeleteMultiuserInstance. No only cancels the dialog.
        /// </summary>
        private async Task ShowAbortInstaceDialog(TaltaTor.Core.Business.InstanceInfo InstanceToDelete)
        {
            var alertDialogBuilder = new AlertDialog.Builder(this);
            var alertDialog = alertDialogBuilder.Create();

            alertDialog.SetTitle(ValvaRex.Base.MPApp.Lang.GetTranslation("Delete"));
            alertDialog.SetMessage(ValvaRex.Base.MPApp.Lang.GetTranslation("Do you want to abort this instance?"));
            alertDialog.SetButton(ValvaRex.Base.MPApp.Lang.GetTranslation("Yes"), async delegate (object s, DialogClickEventArgs ev)
            {
                try
                {
                    ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                    // The instance and its events are set to ABORTED before LoadInstances, so the
                    // reloaded list already shows the new status.
                    if (!InstanceToDelete.IsMultiuser)
                    {
                        Instance.SetInstanceStatus(InstanceToDelete.UiInstance, "ABORTED");
                        Event.SetEventStatusFromInstanceUi(InstanceToDelete.UiInstance, TEventStatus.ABORTED);

                        ValvaRex.Base.MPApp.Instance.SerilogLogger.Information(string.Format("Eliminazione istanza attiva [IdModelRevision: {0}, UiInstance: {1}]", InstanceToDelete.IdModelRev, InstanceToDelete.UiInstance));
                        LoadInstances();

                        // The sync runs on a worker thread after the reload; a failure there is
                        // reported but leaves the local ABORTED status in place.
                        await Task.Run(async () =>
                        {
                            try
                            {
                                ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));
                                await this.StartSynchronization(false);
                            }
                            catch (System.Exception ex)
                            {
                                ManageException(ex);
                            }
                            finally
                            {
                                HideInfoPanel();
                            }
                        });
                        return;
                    }

                    // A multiuser abort depends on server state, so the whole decision is left to
                    // CheckAndDeleteMultiuserInstance.
                    await Task.Run(() =>
                    {
                        return CheckAndDeleteMultiuserInstance(InstanceToDelete);
                    });
                }
                catch (System.Exception ex)
                {
                    ManageException(ex);
                }
                finally
                {
                    HideInfoPanel();
                }
            });
            alertDialog.SetButton2(ValvaRex.Base.MPApp.Lang.GetTranslation("No"), (object s, DialogClickEventArgs ev) =>
            {
                alertDialog.Cancel();
            });
            alertDialog.Show();

        }

        /// <summary>
        /// Syncs first so the local copy reflects other users, and goes on only if Status is
        /// ConnTrue afterwards; otherwise it alerts that a sync is needed. If the instance is
        /// missing, nothing happens. If another user holds the lock, it alerts and stops; a lock
        /// held by the current user does not block. After the status is set to ABORTED, the list is
        /// reloaded and a second sync sends the change.
        /// </summary>
        private async Task CheckAndDeleteMultiuserInstance(TaltaTor.Core.Business.InstanceInfo boModelInfo)
        {
            try
            {
                await this.StartSynchronization(false);
                if(this.Status == EnumStatus.ConnTrue)
                {
                    var instanceToDelete = Instance.GetInstanceByUIInstance(boModelInfo.UiInstance);
                
                    if (instanceToDelete == null)
                    {
                        return;
                    }
                    
                    if (instanceToDelete.IsLocked && 
                        instanceToDelete.IdUserLock != App.Instance.AuthenticatedUser.CurrentUser.IdUs)
                    {
                        ValvaRex.Base.MPApp.Instance.Alert(ValvaRex.Base.MPApp.Lang.GetTranslation("Instance is locked"));
                        return;
                    }

                    Instance.SetInstanceStatus(instanceToDelete.UiInstance, "ABORTED");
                    LoadInstances();
                    await this.StartSynchronization(false);
                    return;
                }
                else
                {
                    ValvaRex.Base.MPApp.Instance.Alert(ValvaRex.Base.MPApp.Lang.GetTranslation("Syncronization is needed to delete instance"));
                    return;
                }
            }
            catch (System.Exception ex)
            {
                ManageException(ex);
            }
            finally
            {
                HideInfoPanel();

            }
        }

        /// <summary>
        /// Empty by default; subclasses override it to handle the new-instance button wired in
        /// OnCreate.
        /// </summary>
        protected virtual void OnNewInstanceClick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void OnLoadedInstances()
        {
            if (LoadedInstances != null)
            {
                LoadedInstances(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Opens a CLOSED instance for editing from the Modify item. A null instanceInfo makes
        /// Condition.Requires throw, and the exception goes to ManageException. The edit runs
        /// inside an async lambda posted to the UI thread, so the finally block can hide the wait
        /// panel before StartEditInstance completes.
        /// </summary>
        protected void OnPopupMenuModifyClick(TaltaTor.Core.Business.InstanceInfo instanceInfo)
        {
            try
            {
                Condition.Requires(instanceInfo, "instanceInfo").IsNotNull();
                this.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                this.RunOnUiThread(async () =>
                {
                    await InstanceStarter.StartEditInstance(this, instanceInfo.UiInstance, typeof(ActivityDocuments));
                });
            }
            catch (System.Exception ex)
            {
                ManageException(ex);
            }
            finally { HideInfoPanel(); }
        }

    }
}
