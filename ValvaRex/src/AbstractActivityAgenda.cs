/*
 * Abstract base for agenda screens that builds long-press popup menus for agenda events, changes
 * event and instance status for redo and abort, launches multiscan, sorts event lists and
 * configures the closed-events checkbox from the device agenda settings, and starts a model from a
 * barcode scan. Subclasses supply the modify, delete and redo handlers, and the popup calls them
 * with a (ListView, position) tuple that identifies the row. The static BuildAgenda picks which
 * agenda activity to open from the configured grouping mode. Slow operations are wrapped in
 * ShowInfoPanelWait and HideInfoPanel, and exceptions are routed to ManageException.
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
using Android.Graphics.Drawables;
using Android.Graphics;

using Plugin.Iconize;

using TaltaTor.Core.Base;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Business;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Interfaces;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;

using ZXing;

using ValvaRex.Utils;
using Newtonsoft.Json;
using ValvaRex.Workflows.Serializators;
using Android.Support.V4.Widget;
using ValvaRex.Adapters;

using ValvaRex.Workflows;
using Android.Support.V4.Content;
using ValvaRex.Base;
using static ValvaRex.Base.MPApp;
using ValvaRex.Core.Interfaces.Multiscan;
using ValvaRex.Enums.Platform;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.ApplicationEvents;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Settings.CustomSettings;
using CustomSettingValues = ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Workflows.Formula;

namespace ValvaRex
{
    [Activity(Label = "AbstractActivityAgenda")]

    public abstract class AbstractActivityAgenda : MainMenuFormNew
    {
        /// <summary>
        /// Each handler receives the ListView and the row position, so the implementation reads the
        /// EventInfo back from the list. The delete handler is the one bound to the abort item of
        /// the not-completed menu.
        /// </summary>
        protected abstract void OnPopupMenuModifyClick(Tuple<ListView, int> tuple);
        protected abstract void OnPopupMenuDeleteClick(Tuple<ListView, int> tuple);
        protected abstract void OnPopupMenuRedoClick(Tuple<ListView, int> tuple);

        #region Activity Events

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // When the base class has already started finishing the activity, setup stops here.
            base.OnCreate(savedInstanceState);
            if (IsFinishing)
                return;
        }

        #endregion

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ListView listView = (ListView)sender;
                // Marking the row as checked and then notifying the adapter makes the list redraw
                // that row in its checked state.
                listView.SetItemChecked(e.Position, true); 
                ((EventInfoAdapter)listView.Adapter).NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Resets a completed event to CONFIRMED and marks its old instance ABORTED, then clears the
        /// event's UiInstance so the next run creates a new instance instead of reusing the aborted
        /// one.
        /// </summary>
        protected void RedoEventInfo(EventInfo eventInfo)
        {
            Event.SetEventStatus(eventInfo.UiEvent, ValvaRex.Enums.Model.TEventStatus.CONFIRMED);
            if (eventInfo.UiInstance != Guid.Empty)
            {
                //when the event has been aborted there is no instance created
                TaltaTor.Core.Business.Instance.SetInstanceStatus(eventInfo.UiInstance, "ABORTED");
            }

            Event eventEntity = TaltaTor.Core.Business.Event.GetEventByUiSync(eventInfo.UiEvent);
            eventEntity.UiInstance = Guid.Empty;
            eventEntity.UpdateDb();
        }


        /// <summary>
        /// Both the event and any existing instance become ABORTED. Unlike RedoEventInfo, the
        /// event's UiInstance is left as it is.
        /// </summary>
        protected void AbortEvent(EventInfo EventInfoToAbort)
        {
            Event.SetEventStatus(EventInfoToAbort.UiEvent, ValvaRex.Enums.Model.TEventStatus.ABORTED);
            if (EventInfoToAbort.UiInstance != Guid.Empty) {
                TaltaTor.Core.Business.Instance.SetInstanceStatus(EventInfoToAbort.UiInstance, "ABORTED");
            }
        }


        protected void ShowListPopup(object sender, AdapterView. ItemLongClickEventArgs e)
        {
            try
            {
                // The list item is a Java object, so it is converted back to the .NET EventInfo to
                // read its status, instance and parameters.
                EventInfo EventInfoToModify = JavaUtility.NETCast<EventInfo>(((ListView)sender).GetItemAtPosition(e.Position));

                PopUpManager popup = null;
                // Status DONE gets the completed-event menu (modify, redo, PDF); every other
                // status gets the not-completed menu with abort. Both menus use the same
                // (ListView, position) tuple as callback sender.
                if (EventInfoToModify.IdEventStatus == (int)TEventStatus.DONE) {

                    PopUpManagerView popUpManagerView = new PopUpManagerView(PopUpManagerViewTypes.AgendaCompleted);
                    // The popup is anchored to the row view that was long-pressed.
                    popup = new PopUpManager(this, ListViewUtility.GetViewAtPosition((ListView)sender, e.Position), popUpManagerView);
                    popup.SetModifyCallback(new Action<object>((s) => { OnPopupMenuModifyClick((Tuple<ListView, int>)s); }));
                    popup.SetRedoCallback(new Action<object>((s) => { OnPopupMenuRedoClick((Tuple<ListView, int>)s); }));
                    // The modify and redo senders are separate tuples holding the same list and
                    // position, and each callback casts its sender back to that tuple.
                    popup.SetModifySender(new Tuple<ListView, int>((ListView)sender, e.Position));
                    popup.SetRedoSender(new Tuple<ListView, int>((ListView)sender, e.Position));

                    // The instance info is loaded while the menu is built, so the PDF callback
                    // uses the instance that was current at long-press time.
                    InstanceInfo instance = InstanceInfo.GetInstanceInfo(EventInfoToModify.UiInstance);
                    // The handler is an async lambda passed as Action, so its exceptions are
                    // caught inside it, and the wait panel is hidden in finally whether or not the
                    // PDF load succeeds.
                    popup.SetPdfCallback(new Action<object>(async (s) => {
                        try {                            
                            ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));
                            await GetPdfClickHandler(instance);
                        }
                        catch (Exception ex) {
                            ManageException(ex);
                        }
                        finally {
                            HideInfoPanel();
                        }
                    }));
                    popup.SetPdfSender(instance);
                }
                else {
                    PopUpManagerView popUpManagerView = new PopUpManagerView(PopUpManagerViewTypes.AgendaNotCompleted);
                    popup = new PopUpManager(this, ListViewUtility.GetViewAtPosition((ListView)sender, e.Position), popUpManagerView);
                    popup.SetAbortCallback(new Action<object>((s) => { OnPopupMenuDeleteClick((Tuple<ListView, int>)s); }));
                    popup.SetAbortSender(new Tuple<ListView, int>((ListView)sender, e.Position));
                }

                // When TxParams is null or empty, a default-constructed Params decides whether the
                // multiscan and document-deletion items are shown.
                var paramsObj = new ValvaRex.Enums.Model.Revision.Params();
                if (!string.IsNullOrEmpty(EventInfoToModify.TxParams))
                {
                    var serializer = new ValvaRex.Workflows.Serializators.SerializatorFactory().GetSerializator<ValvaRex.Enums.Model.Revision.Params>(ValvaRex.Workflows.Serializators.SerializatorType.Json);
                    paramsObj = serializer.Deserialize(EventInfoToModify.TxParams);
                }

                // Multiscan is wired only when the event's parameters enable it for the agenda;
                // otherwise its menu row is hidden. This applies to both the completed and the
                // not-completed menu.
                if (paramsObj.MultipleScanning.AgendaEnabled) {
                    popup.SetMultiScanCallback(new Action<object>((s) => { OnPopUpMenuMultiScanClick((Tuple<ListView, int>)s); }));
                    popup.SetMultiScanSender(new Tuple<ListView, int>((ListView)sender, e.Position));
                }
                else {
                    popup.SetVisibleItem(Resource.Id.llMultiscan, false);
                }

                if (!paramsObj.AgendaParams.EnableAgendaDocumentDeletion) {
                    popup.SetVisibleItem(Resource.Id.popDocumentDeletion, false);
                }

                popup.Show();
                // The row is highlighted only when the shown menu has at least one visible item.
                if (popup.HasVisibleItems()){
                    View viewToColor = ListViewUtility.GetViewAtPosition((ListView)sender, e.Position);
                    // The row background is read as a ColorDrawable, and its color is captured so
                    // that CloseMenu can restore it later.
                    ColorDrawable colorSaved = (ColorDrawable)viewToColor.Background;
                    // Alpha is 100 out of 255, so the highlight is a semi-transparent green over
                    // the row.
                    Color col = Android.Graphics.Color.Argb(100, 152, 251, 152);
                    ColorDrawable newDrawable = new ColorDrawable(col);
                    viewToColor.SetBackgroundDrawable(newDrawable);
                    popup.CloseMenu += (s, ea) => {                        
                        // Color takes (r, g, b, a), so this rebuilds the saved color exactly,
                        // alpha included, before it is reapplied as the row background.
                        Color color = new Color(colorSaved.Color.R, colorSaved.Color.G,  colorSaved.Color.B, colorSaved.Color.A);
                        viewToColor.SetBackgroundColor(color);
                    };
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Modify is placed on the negative button and Redo on the positive button. Each button
        /// passes the captured eventInfo and the click args to its callback.
        /// </summary>
        protected void ModifyOrRedoDialog(EventInfo eventInfo, Action<EventInfo, DialogClickEventArgs> modifyCallback, Action<EventInfo, DialogClickEventArgs> redoCallback)  {
            try {
                Android.App.AlertDialog.Builder dlg = new Android.App.AlertDialog.Builder(this);
                Android.App.AlertDialog alert = dlg.Create();
                alert.SetTitle(App.Instance.Lang.GetTranslation("Modify or redo"));
                alert.SetMessage(App.Instance.Lang.GetTranslation("This event is already completed. Do you want to modify or redo this event?"));
                alert.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("Modify"), delegate (object s, DialogClickEventArgs e) {
                    modifyCallback(eventInfo, e);
                });
                alert.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Redo"), delegate (object s, DialogClickEventArgs e) {
                    redoCallback(eventInfo, e);
                });
                alert.Show();
            } catch (Exception ex){
                ManageException(ex);
            }
        }

        protected async void OnPopUpMenuMultiScanClick(Tuple<ListView, int> tuple) {            
            // The selected event is read from the tuple's list and position, which the popup built
            // at long-press time.
            EventInfo eventInfoSelected = JavaUtility.NETCast<EventInfo>(((ListView)tuple.Item1).GetItemAtPosition(tuple.Item2));
            try
            {
                ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));

                // When the activity does not implement IMultiscanLauncherForm, nothing is launched
                // and only the wait panel is shown and hidden.
                if (this is IMultiscanLauncherForm)
                {
                    var launcher = (IMultiscanLauncherForm)(this);
                    var manager = await launcher.GetManager();

                    // An event without an instance starts a fresh multiscan operation on its
                    // current revision; an event that has one continues that instance.
                    if (eventInfoSelected.UiInstance == Guid.Empty)
                    {
                        await launcher.Launcher.StartOperationAsync(manager, eventInfoSelected.IdCurrentRevision);
                    }
                    else                    
                    {
                        await launcher.Launcher.StartOperationAsync(manager, eventInfoSelected.UiInstance, eventInfoSelected.IdCurrentRevision);
                    }                    
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
            finally {
                HideInfoPanel();
            }
        }

        public static void BuildAgenda(Context context, int centerId, string date, Guid uiEvent, bool forceSync){
            // Convenience overload that adds no extra intent data.
            BuildAgenda(context, centerId, date, uiEvent, forceSync, null);
        }

        public static void BuildAgenda(Context context, int centerId, string date, Guid uiEvent, bool forceSync, Bundle extras) {
            // This activity object is used only to show and hide the wait panel and to report
            // errors. The screen that opens is the one named in the intent.
            ActivityAgenda activity = new ActivityAgenda();
            try {
                activity.ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

                // First throws when centerId is not among the user's centers; the catch below
                // passes that to ManageException and no activity starts.
                CenterInfo ci = App.Instance.AuthenticatedUser.Centers.Where(c => c.IdCenter.Equals(centerId)).First();
                // The current center is set before the activity starts, so the new agenda reads
                // the chosen center.
                App.Instance.AuthenticatedUser.CurrentCenter =  ci ;
                Intent intent = null;
                // The grouping mode picks the agenda class: DateGrouping opens ActivityAgenda,
                // ObjectGrouping opens ActivityObjectGroupedAgenda, and NoGrouping opens
                // ActivityNoGroupingAgenda.
                switch (((IDeviceAgendaSettingsProvider)TaltaTor.Core.Base.App.Instance.CustomSettingsProvider).DeviceAgendaSettings.GroupingMode) {
                    case CustomSettingValues.AgendaGroupingMode.DateGrouping:
                        intent = new Intent(context, typeof(ActivityAgenda));
                        break;
                    case CustomSettingValues.AgendaGroupingMode.ObjectGrouping:
                        intent = new Intent(context, typeof(ActivityObjectGroupedAgenda));
                        break;
                    case CustomSettingValues.AgendaGroupingMode.NoGrouping:
                        intent = new Intent(context, typeof(ActivityNoGroupingAgenda));
                        break;
                }

                // NewTask lets StartActivity run from a context that is not an Activity.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("FromActivity", "SceltaCentri");
                intent.PutExtra("Sync", true);
                intent.PutExtra("date", date);
                // The event id is sent as a string, and Guid.Empty gives the all-zero text when no
                // event is targeted.
                intent.PutExtra("uiEvent", uiEvent.ToString());

                if (extras != null)  {
                    // Caller extras are added after the fixed ones, so the same key in extras
                    // replaces the value set above.
                    intent.PutExtras(extras);
                }

                context.StartActivity(intent);

            }
            catch (Exception ex) {
                activity.ManageException(ex);
            }
            finally {
                activity.HideInfoPanel();
            }            
        }

        protected Task<List<EventInfo>> OrderEventList(List<EventInfo> listOfEvents){
            // Sorting runs on a thread pool thread. The primary key is always CdStatusCode
            // descending, and the settings only add secondary keys.
            return Task.Run(() => {
                //Reads the agenda settings
                DeviceAgendaSettings setting = ((IDeviceAgendaSettingsProvider)TaltaTor.Core.Base.App.Instance.CustomSettingsProvider).DeviceAgendaSettings;                
                //Orders by status code DESC
                var ordered = listOfEvents.OrderByDescending(i => i.CdStatusCode);

                // In date mode, events that share a status code are sorted by EventStart and then
                // by EventEnd. For example, ascending order puts a 09:00 start before a 10:00
                // start, and two 09:00 starts are ordered by their end times.
                if (setting.EventsOrderMode == CustomSettingValues.AgendaEventsOrderMode.DateOrderMode) {
                    if (setting.EventsOrder == CustomSettingValues.AgendaEventsOrder.AscendingOrder) {
                        ordered = ordered.ThenBy(i => i.EventStart).ThenBy(i => i.EventEnd);
                    }
                    else if (setting.EventsOrder == CustomSettingValues.AgendaEventsOrder.DescendingOrder) {
                        ordered = ordered.ThenByDescending(i => i.EventStart).ThenByDescending(i => i.EventEnd);
                    }
                }
                else if (setting.EventsOrderMode == CustomSettingValues.AgendaEventsOrderMode.ObjectOrderMode) {
                    if (setting.EventsOrder == CustomSettingValues.AgendaEventsOrder.AscendingOrder) {
                        ordered = ordered.ThenBy(i => EventObject.GetEventObjectTxValue(i.UiEvent,setting.ObjectOrderModeObjectName),new EmptyStringsComparer());
                    }
                    else if (setting.EventsOrder == CustomSettingValues.AgendaEventsOrder.DescendingOrder) {
                        ordered = ordered.ThenByDescending(i => EventObject.GetEventObjectTxValue(i.UiEvent, setting.ObjectOrderModeObjectName), new EmptyStringsComparer(true));
                    }
                }
                // When the order mode or direction matches none of the cases, only the status-code
                // ordering applies.
                return ordered.ToList();
            });
        }

        protected void SetClosedEventsMode(CheckBox closedEventsCheckbox) {
            // Convenience overload for screens that have no label next to the checkbox.
            SetClosedEventsMode(closedEventsCheckbox, null);
        }

        /// <summary>
        /// Never forces the checkbox off and hides it; Always forces it on and hides it;
        /// OnRequest leaves the user's choice and shows it. The label is optional.
        /// </summary>
        protected void SetClosedEventsMode(CheckBox closedEventsCheckbox, TextView closedEventsLabel) {
            DeviceAgendaSettings setting = ((IDeviceAgendaSettingsProvider)TaltaTor.Core.Base.App.Instance.CustomSettingsProvider).DeviceAgendaSettings;
            
            // Any mode value other than the three handled here leaves the checkbox and label
            // unchanged.
            if (setting.ClosedEventsMode == CustomSettingValues.AgendaClosedEventsMode.Never) {
                closedEventsCheckbox.Checked = false;
                closedEventsCheckbox.Visibility = ViewStates.Gone;
                if(closedEventsLabel != null)
                    closedEventsLabel.Visibility = ViewStates.Gone;           
            }
            else if (setting.ClosedEventsMode == CustomSettingValues.AgendaClosedEventsMode.OnRequest) {
                closedEventsCheckbox.Visibility = ViewStates.Visible;
                if (closedEventsLabel != null)
                    closedEventsLabel.Visibility = ViewStates.Visible;
            }
            else if (setting.ClosedEventsMode == CustomSettingValues.AgendaClosedEventsMode.Always) {
                closedEventsCheckbox.Checked = true;
                closedEventsCheckbox.Visibility = ViewStates.Gone;
                if (closedEventsLabel != null)
                    closedEventsLabel.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Evaluates the configured on-barcode-scan expression for the agenda menu and, when it
        /// names a model, starts a new instance of that model. The scanned barcode and variable
        /// name are passed to the new instance.
        /// </summary>
        protected async Task CheckAndStartModelAutomatically(BarcodeScannerEventArgs e, Type startingActivity) {
            try {
                OnBarcodeScanEventResult result = null;

                ShowInfoPanelWait(StringExtensions.translate("Please wait loading data"));
                var deviceMenuSettings = ((IDeviceMenuSettingsProvider)TaltaTor.Core.Base.App.Instance.CustomSettingsProvider).DeviceMenuSettings;
                // With no expression configured, the method returns here, and finally still hides
                // the wait panel.
                if (string.IsNullOrEmpty(deviceMenuSettings.DeviceMenuEvents.OnBarcodeScanImplementation))
                    return;

                result = new ValvaRex.Workflows.Formula.Formula(Platform.Android).ExecuteBarcodeScanInMenuExpression(Menu.AGENDA,e.Data, e.BarcodeType, deviceMenuSettings.DeviceMenuEvents.OnBarcodeScanImplementation);

                // An ERROR result shows the result's message in a dialog and plays the scanner
                // error beep. No model is started.
                if (result.Status == OnBarcodeScanStatus.ERROR) {
                    Android.App.AlertDialog dialog = new Android.App.AlertDialog.Builder(this).Create();
                    dialog.SetTitle(MPApp.Lang.GetTranslation("Error"));
                    dialog.SetMessage(result.Message);
                    dialog.SetCanceledOnTouchOutside(true);
                    dialog.Show();
                    ScannerErrorBip();
                    return;
                }
                else if (!string.IsNullOrEmpty(result.Model)) {
                    // The model is looked up by title for the current center, user and role on a
                    // background thread.
                    var modelInfo = await Task.Run(() => ModelInfo.GetCurrentModelInfoFromTitle(result.Model, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.AuthenticatedUser.CurrentUser.CurrentUserTypeRole.CdRoleCode));

                    if (modelInfo != null) {
                        await InstanceStarter.StartNewInstance(this, modelInfo.IdModel, startingActivity, result.Barcode, result.VariableName);
                    }
                    else {
                        // The not-found dialog is posted through RunOnUiThread.
                        RunOnUiThread(() => {
                            Android.App.AlertDialog dialog = new Android.App.AlertDialog.Builder(this).Create();
                            dialog.SetTitle(MPApp.Lang.GetTranslation("Error"));
                            dialog.SetMessage(App.Instance.Lang.GetTranslation("Unable to find model {0}", result.Model));
                            dialog.SetCanceledOnTouchOutside(true);
                            dialog.Show();
                            ScannerErrorBip();
                        });
                    }                   
                }
            }
            catch (Exception ex) {
                ManageException(ex);
            }
            finally {
                HideInfoPanel();
            }            
        }


    }
}
