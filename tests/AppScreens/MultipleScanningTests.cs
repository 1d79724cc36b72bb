/*
 * Checks multiple scanning. Serial numbers confirmed on the scanning screen should copy a
 * reference instance into each matching pending agenda event. OpenScanning seeds a model with a
 * NOTE variable, a DONE status, a reference instance, and three events. SN-0 is already tied to
 * the reference with status 3; SN-1 and SN-2 are pending with status 2 and no instance. It then
 * hands matching EventInfo objects to the multiscan manager and executes it on the reference. Scan
 * types a serial and confirms it, Exit returns to the login screen, and results are read back by
 * joining events to instance variables.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using TaltaTor.Core.Business;
using ValvaRex.Multiscan;
using Xunit;

namespace ValvaRex.Tests.AppScreens
{
    /// <summary>
    /// Multiple scanning opened by the agenda's multiscan manager: each serial number confirmed
    /// copies the reference instance into the confirmed agenda event of that serial number.
    /// </summary>
    [Collection("AppScreens")]
    public class MultipleScanningTests
    {
        private readonly AppScreensHost _H;

        public MultipleScanningTests(AppScreensHost host)
        {
            _H = host;
        }

        [Fact]
        public void TwoBarcodesCopyTheInstanceIntoTheirAgendaEvents()
        {
            _H.AddModel(400, 4000, 4001);
            _H.AddStep(4000, 4001, "OK", null, "CLOSED");
            _H.AddVariable(4000, 4001, 40011, "NOTE", "TXT", "TX");
            // DONE (4) is the status a copied event is expected to reach, and the asserts below
            // filter on it.
            _H.Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE, IS_ENABLED) VALUES (?, 4, 'DONE', 1)", Guid.NewGuid());
            Guid reference = Guid.NewGuid();
            _H.Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS, ID_US_OPERATOR, DT_BEGIN, DT_END, IS_ENABLED) VALUES (?, ?, 4000, 'OPEN', 11, ?, ?, 1)", reference, Guid.NewGuid(), DateTime.Now, DateTime.Now);
            _H.Exec("INSERT INTO WFL12_INSTANCES_STEPS (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, ID_STEP, PR_ORDER, DT_STEP) VALUES (?, ?, 4000, 4001, 1, ?)", reference, Guid.NewGuid(), DateTime.Now);
            // The reference's NOTE value. Finding it on an event's instance proves that the copy
            // reached that event.
            _H.Exec("INSERT INTO WFL14_INSTANCES_VARIABLES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, CD_NAME, CD_VALUE_TYPE, CD_VAR_KEY, PR_INDEX, TX_VALUE) VALUES (?, ?, 4000, 4001, 40011, 'NOTE', 'TX', 'NOTE', 0, 'valve ok')", reference, Guid.NewGuid());
            var events = new List<EventInfo>();
            // Guid.Empty marks the two events that have no instance yet. Only SN-0 starts out tied
            // to the reference.
            foreach (var (serial, status, instance) in new[] { ("SN-0", 3, reference), ("SN-1", 2, Guid.Empty), ("SN-2", 2, Guid.Empty) })
            {
                Guid uiEvent = Guid.NewGuid();
                _H.Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_MODEL, ID_CENTER, ID_US, ID_EVENT_STATUS, UI_INSTANCE, EVENT_START, EVENT_END, IS_EVENT_VALID) VALUES (?, 400, 3, 11, ?, ?, ?, ?, 1)",
                    uiEvent, status, instance, DateTime.Today, DateTime.Today.AddHours(1));
                // Each EventInfo carries the same ids, status and serial number as its row, so the
                // manager's list matches the database.
                events.Add(new EventInfo { UiEvent = uiEvent, UiInstance = instance, IdModel = 400, IdCurrentRevision = 4000, IdEventStatus = status, FirstSerialNumber = serial, IdCenter = 3, IdUs = 11 });
            }

            var from = _H.Top;
            _H.OnMain(() =>
            {
                // LoginForm is the screen to return to. The exit below waits for it.
                var manager = new AndroidAgendaMultiscanManager(from, typeof(LoginForm));
                manager.UpdateEvents(events);
                manager.Execute(reference);
            });
            _H.WaitFor(() => _H.Top is ActivityMultipleScanning);
            Func<string> count = () => _H.View<TextView>(Resource.Id.lblNumberOfInstances).Text;
            // The label counts instances including the reference. The reference plus SN-1 gives 2,
            // and adding SN-2 gives 3.
            foreach (var (serial, instances) in new[] { ("SN-1", "2"), ("SN-2", "3") })
            {
                var barcode = _H.View<EditText>(Resource.Id.txtBarcode);
                _H.OnMain(() => barcode.Text = serial);
                var confirm = _H.View<Button>(Resource.Id.btnConfirm);
                _H.OnMain(() => confirm.PerformClick());
                _H.WaitFor(() => count().EndsWith(": " + instances));
            }

            // Expects two events: SN-1 and SN-2. SN-0 also links to the reference's NOTE, but its
            // status stays 3, so the status filter leaves it out.
            Assert.Equal(2L, _H.Value<long>("SELECT COUNT(*) FROM EVT01_EVENTS E JOIN WFL14_INSTANCES_VARIABLES V ON V.UI_INSTANCE = E.UI_INSTANCE WHERE E.ID_EVENT_STATUS = 4 AND V.TX_VALUE = 'valve ok'"));
            var exit = _H.View<Button>(Resource.Id.btnExit);
            _H.OnMain(() => exit.PerformClick());
            _H.WaitFor(() => _H.Top is LoginForm);
        }

        [Fact]
        public void AFailedCopyDoesNotStopTheNextSerialNumber()
        {
            // SN-1's event holds a value for a variable kind the copy does not take.
            _H.AddVariable(4100, 4101, 41012, "SEEN", "DATE", "DT");
            var events = OpenScanning(410, "seal ok");
            // Gives SN-1's event an object row for SEEN, so copying into SN-1 fails.
            _H.Exec("INSERT INTO EVT02_EVENTS_OBJECTS (UI_SYNC, UI_EVENT, CD_NAME, ID_STEP, CD_VAR_KEY) VALUES (?, ?, 'SEEN', 4101, 'VALUE')", Guid.NewGuid(), events["SN-1"]);
            Scan("SN-1");
            // The failed copy shows a dialog. It must be dismissed before the next scan can be
            // typed.
            _H.WaitFor(() => _H.Dialog != null);
            var alert = _H.Dialog;
            _H.OnMain(alert.Dismiss);
            Scan("SN-2");

            // Only SN-2 is checked: its event must be DONE and carry the note, even though SN-1
            // failed before it.
            Assert.Equal(1L, _H.Value<long>("SELECT COUNT(*) FROM EVT01_EVENTS E JOIN WFL14_INSTANCES_VARIABLES V ON V.UI_INSTANCE = E.UI_INSTANCE WHERE E.UI_SYNC = ? AND E.ID_EVENT_STATUS = 4 AND V.TX_VALUE = 'seal ok'", events["SN-2"]));
            Exit();
        }

        [Fact]
        public void EachProductOfTheEventKeepsItsOwnQuantity()
        {
            _H.AddVariable(4200, 4201, 42012, "P1", "PRODUCT", "UI");
            _H.AddVariable(4200, 4201, 42013, "P2", "PRODUCT", "UI");
            var events = OpenScanning(420, "two products");
            // Each product gets a barcode row and a quantity row: P1 with 2, and P2 with 5.
            foreach (var (name, key, text, qty) in new[] { ("P1", "BARCODE", "B-1", 0.0), ("P1", "QTY", null, 2.0), ("P2", "BARCODE", "B-2", 0.0), ("P2", "QTY", null, 5.0) })
                _H.Exec("INSERT INTO EVT02_EVENTS_OBJECTS (UI_SYNC, UI_EVENT, CD_NAME, ID_STEP, CD_VAR_KEY, TX_VALUE, FL_VALUE) VALUES (?, ?, ?, 4201, ?, ?, ?)", Guid.NewGuid(), events["SN-1"], name, key, text, qty);
            Scan("SN-1");

            // Reading 5 for P2's QTY shows that the quantities were not merged or overwritten by
            // P1's 2.
            Assert.Equal(5.0, _H.Value<double>("SELECT V.FL_VALUE FROM EVT01_EVENTS E JOIN WFL14_INSTANCES_VARIABLES V ON V.UI_INSTANCE = E.UI_INSTANCE WHERE E.UI_SYNC = ? AND V.CD_NAME = 'P2' AND V.CD_VAR_KEY = 'QTY'", events["SN-1"]));
            Exit();
        }

        /// <summary>
        /// Opens multiple scanning on model idModel (revision idModel * 10, step idModel * 10 + 1)
        /// with a NOTE variable, a reference instance whose NOTE is note, and the pending events
        /// SN-1 and SN-2, returned by serial number.
        /// </summary>
        private Dictionary<string, Guid> OpenScanning(long idModel, string note)
        {
            // Ids are derived from the model. For example, 410 gives revision 4100, step 4101, and
            // NOTE variable 41011.
            long rev = idModel * 10, step = rev + 1;
            _H.AddModel(idModel, rev, step);
            _H.AddStep(rev, step, "OK", null, "CLOSED");
            _H.AddVariable(rev, step, step * 10 + 1, "NOTE", "TXT", "TX");
            _H.Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE, IS_ENABLED) VALUES (?, 4, 'DONE', 1)", Guid.NewGuid());
            Guid reference = Guid.NewGuid();
            _H.Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS, ID_US_OPERATOR, DT_BEGIN, DT_END, IS_ENABLED) VALUES (?, ?, ?, 'OPEN', 11, ?, ?, 1)", reference, Guid.NewGuid(), rev, DateTime.Now, DateTime.Now);
            _H.Exec("INSERT INTO WFL12_INSTANCES_STEPS (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, ID_STEP, PR_ORDER, DT_STEP) VALUES (?, ?, ?, ?, 1, ?)", reference, Guid.NewGuid(), rev, step, DateTime.Now);
            _H.Exec("INSERT INTO WFL14_INSTANCES_VARIABLES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, CD_NAME, CD_VALUE_TYPE, CD_VAR_KEY, PR_INDEX, TX_VALUE) VALUES (?, ?, ?, ?, ?, 'NOTE', 'TX', 'NOTE', 0, ?)", reference, Guid.NewGuid(), rev, step, step * 10 + 1, note);
            var events = new List<EventInfo>();
            var bySerial = new Dictionary<string, Guid>();
            foreach (var (serial, status, instance) in new[] { ("SN-0", 3, reference), ("SN-1", 2, Guid.Empty), ("SN-2", 2, Guid.Empty) })
            {
                // Records each event's Guid under its serial number as the row is created, so
                // tests can query one event by serial.
                Guid uiEvent = bySerial[serial] = Guid.NewGuid();
                _H.Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_MODEL, ID_CENTER, ID_US, ID_EVENT_STATUS, UI_INSTANCE, EVENT_START, EVENT_END, IS_EVENT_VALID) VALUES (?, ?, 3, 11, ?, ?, ?, ?, 1)",
                    uiEvent, idModel, status, instance, DateTime.Today, DateTime.Today.AddHours(1));
                events.Add(new EventInfo { UiEvent = uiEvent, UiInstance = instance, IdModel = idModel, IdCurrentRevision = rev, IdEventStatus = status, FirstSerialNumber = serial, IdCenter = 3, IdUs = 11 });
            }
            var from = _H.Top;
            _H.OnMain(() =>
            {
                var manager = new AndroidAgendaMultiscanManager(from, typeof(LoginForm));
                manager.UpdateEvents(events);
                manager.Execute(reference);
            });
            _H.WaitFor(() => _H.Top is ActivityMultipleScanning);
            return bySerial;
        }

        /// <summary>
        /// Waits for the UI to unblock rather than for a count change, so it also returns when the
        /// copy fails and shows a dialog.
        /// </summary>
        private void Scan(string serial)
        {
            var barcode = _H.View<EditText>(Resource.Id.txtBarcode);
            _H.OnMain(() => barcode.Text = serial);
            var confirm = _H.View<Button>(Resource.Id.btnConfirm);
            _H.OnMain(() => confirm.PerformClick());
            _H.WaitFor(() => !((AppForm)_H.Top).IsUiBlocked);
        }

        private void Exit()
        {
            var exit = _H.View<Button>(Resource.Id.btnExit);
            _H.OnMain(() => exit.PerformClick());
            _H.WaitFor(() => _H.Top is LoginForm);
        }
    }
}
