/*
 * Drives the agenda, calendar, group and customer-filter screens as a user would and checks what
 * they show or write to the device database. Each test seeds its own rows with SQL, then opens a
 * screen through Start. It acts on list rows, menus and dialogs through the host's main-thread
 * calls, and waits for the visible state or a database value to change. Most tests finish the
 * screens they opened, so the next test starts from the same top screen. Two tests reach into
 * non-public members of PopupMenu, NotificationManager or Notification through reflection, because
 * those members have no public access.
 */
using System;
using System.Linq;
using BindingFlags = System.Reflection.BindingFlags;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Business;
using ValvaRex.Utils;
using Xunit;

namespace ValvaRex.Tests.AppScreens
{
    /// <summary>
    /// The menu screens opened from the login screen: the agenda's row popup and calendar, and the
    /// instances filtered by a customer.
    /// </summary>
    [Collection("AppScreens")]
    public class MenuScreensTests
    {
        /// <summary>
        /// Host supplied by xUnit through the constructor. Tests in the AppScreens collection do
        /// not run in parallel with one another, so only one test at a time uses the screens and
        /// the database that this host exposes.
        /// </summary>
        private readonly AppScreensHost _H;

        public MenuScreensTests(AppScreensHost host)
        {
            _H = host;
        }

        /// <summary>
        /// Opens a screen from whatever activity is on top when called. The sync time is written
        /// before the launch so that it is already in place when the new screen starts.
        /// </summary>
        private void Start(Intent intent)
        {
            // Just synchronized: the menu screens don't ask to synchronize.
            TaltaTor.Core.Base.App.Instance.DatabaseSettings.LastSyncLocalTime = DateTime.Now;
            // Read on the test thread before the hop, so the intent starts from the screen that is
            // on top now and not from one that appears later.
            var from = _H.Top;
            _H.OnMain(() => from.StartActivity(intent));
        }

        [Fact]
        public void AbortFromTheAgendaRowPopupAbortsTheEvent()
        {
            // Model 500 with revision 5000 and step 5001, the same model, revision, step order
            // that OpenScanning in the multiscan tests uses.
            _H.AddModel(500, 5000, 5001);
            _H.Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV) VALUES (?, 5000)", Guid.NewGuid());
            // Both statuses are enabled. The event starts as CONFIRMED (2), and the test passes
            // only when it reaches ABORTED (7).
            _H.Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE, IS_ENABLED) VALUES (?, 2, 'CONFIRMED', 1), (?, 7, 'ABORTED', 1)", Guid.NewGuid(), Guid.NewGuid());
            Guid uiEvent = Guid.NewGuid();
            // Center 3 and user 11 are the ids every test here gives its rows. The event runs from
            // midnight today for one hour, so it falls in today's agenda.
            _H.Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_MODEL, ID_CENTER, ID_US, ID_EVENT_STATUS, EVENT_START, EVENT_END, IS_EVENT_VALID) VALUES (?, 500, 3, 11, 2, ?, ?, 1)",
                uiEvent, DateTime.Today, DateTime.Today.AddHours(1));
            Start(new Intent(Android.App.Application.Context, typeof(ActivityNoGroupingAgenda)));
            // The view is looked up again on every call because it does not exist until the agenda
            // has laid out. The ?. in the wait keeps a null list from throwing.
            Func<ListView> list = () => _H.View<ListView>(Resource.Id.NoGroupingEventsList);
            _H.WaitFor(() => _H.Top is ActivityNoGroupingAgenda && list()?.Count > 0);

            // Finds the row by the event's Guid rather than by position, so other events already
            // in the database do not matter. First throws if the event is not listed.
            int row = Enumerable.Range(0, list().Count).First(i => list().GetItemAtPosition(i).NETCast<EventInfo>().UiEvent == uiEvent);
            _H.OnMain(() => list().PerformItemLongClick(list().GetChildAt(row), row, row));
            // The long click opens a popup menu. Its non-public static Showing property gives the
            // instance on screen, and the assert fails if nothing was shown.
            var popup = (PopupMenu)typeof(PopupMenu).GetProperty("Showing", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.NotNull(popup);
            // Invokes the non-public Choose with the abort item, which is what a tap on that item
            // would do.
            _H.OnMain(() => typeof(PopupMenu).GetMethod("Choose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(popup, new object[] { popup.Menu.FindItem(Resource.Id.llAbort) }));
            _H.WaitFor(() => _H.Dialog is AlertDialog);
            var yes = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
            _H.OnMain(() => yes.PerformClick());

            // The status change is checked in the database, not on screen. Seven is the ABORTED
            // row inserted above.
            _H.WaitFor(() => _H.Value<long>("SELECT ID_EVENT_STATUS FROM EVT01_EVENTS WHERE UI_SYNC = ?", uiEvent) == 7);
            _H.OnMain(_H.Top.Finish);
        }

        [Fact]
        public void TheAgendaReloadsOnTheNextReturnAfterACustomerFilter()
        {
            Guid entity = Guid.NewGuid(), rev = Guid.NewGuid();
            _H.Exec("INSERT INTO ARC03_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 1, 3, 1)", entity);
            _H.Exec("INSERT INTO ENTITIES_CURRENT_REVISION (UI_SYNC, UI_ENTITY, UI_ENTITY_REV) VALUES (?, ?, ?)", Guid.NewGuid(), entity, rev);
            _H.Exec("INSERT INTO ARC04_ENTITIES_REVISIONS (UI_SYNC, UI_ENTITY, DS_BUSINESS_NAME, IS_PERSON, IS_ENABLED) VALUES (?, ?, 'Gialli Srl', 0, 1)", rev, entity);
            _H.AddModel(530, 5300, 5301);
            _H.Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV) VALUES (?, 5300)", Guid.NewGuid());
            // Inserts status 2 only when no row has it yet, so the insert succeeds whether or not
            // an earlier test already added it.
            _H.Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE, IS_ENABLED) SELECT ?, 2, 'CONFIRMED', 1 WHERE NOT EXISTS (SELECT 1 FROM TYPE_EVENT_STATUS WHERE ID_EVENT_STATUS = 2)", Guid.NewGuid());
            _H.Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_MODEL, ID_CENTER, ID_US, ID_EVENT_STATUS, EVENT_START, EVENT_END, IS_EVENT_VALID) VALUES (?, 530, 3, 11, 2, ?, ?, 1)",
                Guid.NewGuid(), DateTime.Today, DateTime.Today.AddHours(1));
            Start(new Intent(Android.App.Application.Context, typeof(ActivityNoGroupingAgenda)));
            Func<ListView> list = () => _H.View<ListView>(Resource.Id.NoGroupingEventsList);
            _H.WaitFor(() => _H.Top is ActivityNoGroupingAgenda && list()?.Count > 0);
            // Kept to compare by identity later: the agenda must be the same instance after the
            // filter and after the return.
            var agenda = _H.Top;

            // The customer has no events, so the filter empties the list. A single customer is
            // picked by the search itself.
            _H.OnMain(() => agenda.OnOptionsItemSelected(AppScreensHost.OptionsMenuOf(agenda).FindItem(Resource.Id.miCustomer)));
            Func<ListView> customers = () => _H.View<ListView>(Resource.Id.lstView);
            // Ends on either outcome of the search: a single match returns straight to the agenda,
            // while several matches leave the customer list open with more than one row.
            _H.WaitFor(() => _H.Top == agenda || customers()?.Count > 1);
            // A row is picked only in the case where the customer list stayed open.
            if (_H.Top is ActivityCustomers)
            {
                // Matched by the entity revision's Guid, because the list items carry revisions.
                int row = Enumerable.Range(0, customers().Count).First(i => customers().GetItemAtPosition(i).NETCast<EntityInfo>().UiRevEntity == rev);
                _H.OnMain(() => customers().PerformItemClick(customers().GetChildAt(row), row, row));
            }
            // Waits for the UI to unblock as well as for the list to empty, so the next step does
            // not start while the filter is still loading.
            _H.WaitFor(() => _H.Top == agenda && list().Count == 0 && !((AppForm)agenda).IsUiBlocked);

            // Back from another screen, the agenda loads its events again.
            _H.OnMain(() => agenda.StartActivity(new Intent(agenda, typeof(ActivityCustomers))));
            _H.WaitFor(() => _H.Top is ActivityCustomers);
            _H.OnMain(_H.Top.Finish);
            _H.WaitFor(() => _H.Top == agenda && list().Count > 0);
            _H.OnMain(agenda.Finish);
        }

        [Fact]
        public void AnEventDoneOnTheDeviceAnHourAgoShowsAmongTheClosedEventsWithoutASync()
        {
            _H.AddModel(570, 5700, 5701);
            _H.Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV) VALUES (?, 5700)", Guid.NewGuid());
            _H.Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE, IS_ENABLED) SELECT ?, 4, 'DONE', 1 WHERE NOT EXISTS (SELECT 1 FROM TYPE_EVENT_STATUS WHERE ID_EVENT_STATUS = 4)", Guid.NewGuid());
            // Closed events always shown; the closed-events validity stays at its default hours.
            Guid setting = Guid.NewGuid(), uiEvent = Guid.NewGuid(), instance = Guid.NewGuid();
            _H.Exec("INSERT INTO SYS22_CUSTOM_SETTINGS (UI_SYNC, CD_SETTING, ID_CENTER, IS_ENABLED, TX_VALUE) VALUES (?, 'PDA_DEVICE_AGENDA_SETTINGS', 3, 1, ?)",
                setting, "<sys22params ver=\"1.0\"><DeviceAgendaSettings><ClosedEventsMode>ALWAYS</ClosedEventsMode></DeviceAgendaSettings></sys22params>");
            // A closed instance that began two hours ago and ended one hour ago, which is the "an
            // hour ago" in the test name.
            _H.Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS, ID_US_OPERATOR, DT_BEGIN, DT_END, IS_ENABLED) VALUES (?, ?, 5700, 'CLOSED', 11, ?, ?, 1)",
                instance, Guid.NewGuid(), DateTime.Now.AddHours(-2), DateTime.Now.AddHours(-1));
            // The DONE event (status 4) is linked to that instance and dated today.
            _H.Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_MODEL, ID_CENTER, ID_US, ID_EVENT_STATUS, UI_INSTANCE, EVENT_START, EVENT_END, IS_EVENT_VALID) VALUES (?, 570, 3, 11, 4, ?, ?, ?, 1)",
                uiEvent, instance, DateTime.Today, DateTime.Today.AddHours(1));
            // The setting row is removed in finally even when the test fails. The settings cache
            // is cleared after the delete, so ALWAYS mode does not leak into later tests.
            try
            {
                // Passes the event's Guid in the UiEventDoneList extra as a one-item string list,
                // marking it as done on the device at launch.
                Start(new Intent(Android.App.Application.Context, typeof(ActivityNoGroupingAgenda)).PutStringArrayListExtra("UiEventDoneList", new System.Collections.Generic.List<string> { uiEvent.ToString() }));
                Func<ListView> list = () => _H.View<ListView>(Resource.Id.NoGroupingEventsList);
                // Waits only for the list to exist and the UI to unblock. Checking the content is
                // left to the assert, so a missing event fails there with a clear message instead
                // of timing out.
                _H.WaitFor(() => _H.Top is ActivityNoGroupingAgenda && list() != null && !((AppForm)_H.Top).IsUiBlocked);

                Assert.Contains(uiEvent, Enumerable.Range(0, list().Count).Select(i => list().GetItemAtPosition(i).NETCast<EventInfo>().UiEvent));
                _H.OnMain(_H.Top.Finish);
            }
            finally
            {
                _H.Exec("DELETE FROM SYS22_CUSTOM_SETTINGS WHERE UI_SYNC = ?", setting);
                TaltaTor.Core.Base.App.Instance.CustomSettingsProvider.ClearCache();
            }
        }

        [Fact]
        public void ADayPickedInTheAgendasCalendarListsThatDaysEvents()
        {
            _H.AddModel(510, 5100, 5101);
            _H.Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV) VALUES (?, 5100)", Guid.NewGuid());
            _H.Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE, IS_ENABLED) SELECT ?, 2, 'CONFIRMED', 1 WHERE NOT EXISTS (SELECT 1 FROM TYPE_EVENT_STATUS WHERE ID_EVENT_STATUS = 2)", Guid.NewGuid());
            Guid uiEvent = Guid.NewGuid();
            DateTime tomorrow = DateTime.Today.AddDays(1);
            // The event is tomorrow from 10:00 to 11:00, so it can only appear once the calendar
            // moves the agenda off today.
            _H.Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_MODEL, ID_CENTER, ID_US, ID_EVENT_STATUS, EVENT_START, EVENT_END, IS_EVENT_VALID) VALUES (?, 510, 3, 11, 2, ?, ?, 1)",
                uiEvent, tomorrow.AddHours(10), tomorrow.AddHours(11));
            Start(new Intent(Android.App.Application.Context, typeof(ActivityAgenda)));
            Func<ListView> list = () => _H.View<ListView>(Resource.Id.agendaList);
            _H.WaitFor(() => _H.Top is ActivityAgenda && list() != null && !((AppForm)_H.Top).IsUiBlocked);

            var date = _H.View<TextView>(Resource.Id.eventdate);
            _H.OnMain(() => date.PerformClick());
            _H.WaitFor(() => _H.Dialog is DatePickerDialog);
            var calendar = (DatePickerDialog)_H.Dialog;
            _H.OnMain(() =>
            {
                // Android's DatePicker counts months from zero, so a date in March is passed as
                // month 2. The update and the button click share one main-thread call.
                calendar.DatePicker.UpdateDate(tomorrow.Year, tomorrow.Month - 1, tomorrow.Day);
                calendar.GetButton((int)DialogButtonType.Positive).PerformClick();
            });
            // The label must show tomorrow in the current culture's short date format, and the
            // list must contain the event. Both must hold at once.
            _H.WaitFor(() => date.Text == tomorrow.ToShortDateString() && Enumerable.Range(0, list().Count).Any(i => list().GetItemAtPosition(i).NETCast<EventInfo>().UiEvent == uiEvent));
            _H.OnMain(_H.Top.Finish);
        }

        [Fact]
        public void TheGroupScreenLaunchedAgainListsTheNewGroupsModels()
        {
            // Each model goes into its own group: 540 into 54, and 550 into 55.
            foreach (var (model, group) in new[] { (540L, 54L), (550L, 55L) })
            {
                // Revision and step are derived from the model id. For example, 540 gives revision
                // 5400 and step 5401.
                _H.AddModel(model, model * 10, model * 10 + 1);
                _H.Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV) VALUES (?, ?)", Guid.NewGuid(), model * 10);
                // Assigns the model to user 11. ONLY_AGENDA is 0, so the model is not limited to
                // the agenda.
                _H.Exec("INSERT INTO REF00_USERS_MODELS (UI_SYNC, ID_MODEL, ID_USER, ONLY_AGENDA) VALUES (?, ?, 11, 0)", Guid.NewGuid(), model);
                _H.Exec("INSERT INTO MODELS_GROUPS_MODELS (UI_SYNC, ID_MODEL, ID_MODEL_GROUP) VALUES (?, ?, ?)", Guid.NewGuid(), model, group);
            }
            // The user's role at the center; setting the center again reads it, as the login does.
            _H.Exec("INSERT INTO TYPE_ROLES (UI_SYNC, ID_ROLE, CD_ROLE_CODE) VALUES (?, 5, 'EXT')", Guid.NewGuid());
            _H.Exec("INSERT INTO ADM02_USERS_ROLES_CENTERS (UI_SYNC, ID_US, ID_ROLE, ID_CENTER) VALUES (?, 11, 5, 3)", Guid.NewGuid());
            TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter = TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentCenter;
            // Returns an empty array while the list or its adapter is not there yet, so the waits
            // below keep polling instead of throwing.
            Func<long[]> listed = () =>
            {
                var adapter = _H.View<ListView>(Resource.Id.lstModels)?.Adapter as ListCtlAdapter;
                return adapter == null ? new long[0] : Enumerable.Range(0, adapter.Count).Select(i => ((ModelInfo)adapter[i].Item).IdModel).ToArray();
            };
            Start(new Intent(Android.App.Application.Context, typeof(ActivityDocumentsInGroup)).PutExtra("loadGroup", 54L));
            // Requires exactly the models of group 54 and nothing else.
            _H.WaitFor(() => _H.Top is ActivityDocumentsInGroup && listed().SequenceEqual(new[] { 540L }));
            var screen = _H.Top;

            // The single-task screen is reused: only the new intent and the resume run.
            Start(new Intent(Android.App.Application.Context, typeof(ActivityDocumentsInGroup)).PutExtra("loadGroup", 55L));
            // The same screen instance must now list only 550, so group 54's model has to be gone
            // rather than kept alongside.
            _H.WaitFor(() => _H.Top == screen && listed().SequenceEqual(new[] { 550L }));
            _H.OnMain(screen.Finish);
        }

        [Fact]
        public void AListAndADialogMadeFromABackgroundThreadWaitForTheUiThread()
        {
            var screen = _H.Top;
            var adapter = new ListCtlClientiAdapter(screen);
            int countBeforeTheNotify = -1;
            // The main thread is held in Wait for the whole update, so any work the update hands
            // to the UI thread can run only after this lambda returns.
            _H.OnMain(() =>
            {
                System.Threading.Tasks.Task.Run(() => adapter.UpdateListItem(new System.Collections.Generic.List<EntityInfo> { new EntityInfo() })).Wait();
                countBeforeTheNotify = adapter.Count;
            });
            // Zero here, read on the main thread right after the update, followed by one later,
            // shows that the count changes only on the UI thread after this call has returned.
            Assert.Equal(0, countBeforeTheNotify);
            _H.WaitFor(() => adapter.Count == 1);

            // Builds the dialog from a pool thread. The test passes if the constructor returns
            // without throwing.
            System.Threading.Tasks.Task.Run(() => new WaitingDialog((AppForm)screen, "Go on?", null, null)).Wait();
        }

        [Fact]
        public void ACustomerPickedFromDocumentsListsItsOpenInstance()
        {
            Guid[] revs = { Guid.NewGuid(), Guid.NewGuid() };
            // Two customers, so the customer search shows a list with more than one row instead of
            // picking for the user.
            foreach (var (rev, name) in revs.Zip(new[] { "Bianchi Spa", "Verdi Snc" }))
            {
                Guid entity = Guid.NewGuid();
                _H.Exec("INSERT INTO ARC03_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 1, 3, 1)", entity);
                _H.Exec("INSERT INTO ENTITIES_CURRENT_REVISION (UI_SYNC, UI_ENTITY, UI_ENTITY_REV) VALUES (?, ?, ?)", Guid.NewGuid(), entity, rev);
                _H.Exec("INSERT INTO ARC04_ENTITIES_REVISIONS (UI_SYNC, UI_ENTITY, DS_BUSINESS_NAME, IS_PERSON, IS_ENABLED) VALUES (?, ?, ?, 0, 1)", rev, entity, name);
            }
            _H.AddModel(600, 6000, 6001);
            _H.AddStep(6000, 6001, "OK", null, "CLOSED");
            _H.AddVariable(6000, 6001, 60011, "CUSTOMER", "CUSTOMER", "UI");
            Guid instance = Guid.NewGuid();
            _H.Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS, ID_US_OPERATOR, DT_BEGIN, IS_ENABLED) VALUES (?, ?, 6000, 'OPEN', 11, ?, 1)", instance, Guid.NewGuid(), DateTime.Now);
            // The open instance's CUSTOMER variable points at the first customer's revision. This
            // is the only instance the filter should return.
            _H.Exec("INSERT INTO WFL14_INSTANCES_VARIABLES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, CD_NAME, CD_VALUE_TYPE, CD_VAR_KEY, PR_INDEX, UI_VALUE) VALUES (?, ?, 6000, 6001, 60011, 'CUSTOMER', 'UI', 'ENTITY_REVISION', 0, ?)", instance, Guid.NewGuid(), revs[0]);
            Start(new Intent(Android.App.Application.Context, typeof(ActivityDocuments)));
            _H.WaitFor(() => _H.Top is ActivityDocuments);

            var documents = _H.Top;
            var menu = AppScreensHost.OptionsMenuOf(documents);
            _H.OnMain(() => documents.OnOptionsItemSelected(menu.FindItem(Resource.Id.miCustomer)));
            Func<ListView> customers = () => _H.View<ListView>(Resource.Id.lstView);
            _H.WaitFor(() => _H.Top is ActivityCustomers && customers()?.Count > 1);
            // Selects the first customer, the one the instance refers to.
            int row = Enumerable.Range(0, customers().Count).First(i => customers().GetItemAtPosition(i).NETCast<EntityInfo>().UiRevEntity == revs[0]);
            _H.OnMain(() => customers().PerformItemClick(customers().GetChildAt(row), row, row));

            Func<ListView> instances = () => _H.View<ListView>(Resource.Id.lstInstances);
            // Exactly one row is required, which is the instance seeded above.
            _H.WaitFor(() => _H.Top is ActivityFilteredInstances && instances()?.Count == 1);
            Assert.Equal(instance, instances().GetItemAtPosition(0).NETCast<InstanceInfoCustomer>().UiInstance);
            // Each Finish closes whatever is on top at that moment. Two calls step back from the
            // filtered instances toward the screen the test started from.
            _H.OnMain(_H.Top.Finish);
            _H.OnMain(_H.Top.Finish);
        }
    }
}
