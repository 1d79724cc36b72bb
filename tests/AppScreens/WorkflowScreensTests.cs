/*
 * Exercises workflow step screens by starting instances through InstanceStarter and acting on the
 * controls each step builds. Open starts a new instance of a model from the top screen, checks
 * that the returned task did not fault, and waits until the workflow screen shows step controls or
 * a repeater list. ControlIds, Tap and Type read and act on those controls, and PickTheOnlyResult
 * drives the search dialogs. Many tests save through Suspend and its confirmation, then read the
 * stored value from WFL14_INSTANCES_VARIABLES. Scans and GPS positions are fed in through
 * Android.Host.Terminal commands.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using ValvaRex.Controls;
using ValvaRex.Forms;
using ValvaRex.Utils;
using Xunit;

namespace ValvaRex.Tests.AppScreens
{
    /// <summary>
    /// The workflow step screens, the customer search dialog and the summary step, opened through
    /// InstanceStarter from the login screen, driven by touches on the stand-in host; the devices
    /// the controls use (printer, GPS) are the stand-ins'.
    /// </summary>
    [Collection("AppScreens")]
    public class WorkflowScreensTests
    {
        private readonly AppScreensHost _H;

        public WorkflowScreensTests(AppScreensHost host)
        {
            _H = host;
        }

        private void Open(long idModel)
        {
            var from = _H.Top;
            Task start = null;
            // start is assigned inside the main-thread call, and the test thread then waits on it.
            _H.OnMain(() => start = InstanceStarter.StartNewInstance(from, idModel, typeof(LoginForm)));
            _H.WaitFor(() => start.IsCompleted);
            // Exception is null unless the task faulted, so a start that threw fails here instead
            // of timing out in the next wait.
            Assert.Null(start.Exception);
            // A plain step builds llControls while a repeater step builds llRepeaterList, so
            // either one counts as ready.
            _H.WaitFor(() => _H.Top is ActivityWorkflow && (_H.View<LinearLayout>(Resource.Id.llControls) != null || _H.View<LinearLayout>(Resource.Id.llRepeaterList) != null));
        }

        /// <summary>
        /// The ids of the step's workflow controls in layout order. For example, a step with only
        /// NOTE gives { 10011 }.
        /// </summary>
        private long[] ControlIds() => AppScreensHost.Descendants(_H.View<LinearLayout>(Resource.Id.llControls)).OfType<WorkflowControl>().Select(c => c.ControlId).ToArray();

        private void Tap(int id)
        {
            var view = _H.View<Android.Views.View>(id);
            _H.OnMain(() => view.PerformClick());
        }

        private void Type(string text)
        {
            var edit = AppScreensHost.Descendants(_H.View<LinearLayout>(Resource.Id.llControls)).OfType<EditText>().First();
            // Focus is taken before the text is set, as a user would do. The decimal test later
            // clears focus to leave the field.
            _H.OnMain(() => { edit.RequestFocus(); edit.Text = text; });
        }

        [Fact]
        public void StepShowsItsControlsNextGoesOnAndSaveAndExitWritesTheInstance()
        {
            _H.AddModel(100, 1000, 1001);
            // AddStep takes revision, step, a kind, the next step or null, and a status. Here step
            // 1001 leads to 1002, and 1002 closes.
            _H.AddStep(1000, 1001, "OK", 1002, null);
            _H.AddStep(1000, 1002, "OK", null, "CLOSED");
            _H.AddVariable(1000, 1001, 10011, "NOTE", "TXT", "TX");
            _H.AddVariable(1000, 1002, 10021, "REMARK", "TXT", "TX");
            Open(100);
            Assert.Equal(new long[] { 10011 }, ControlIds());

            Type("door");
            Tap(Resource.Id.btnNext);
            _H.WaitFor(() => ControlIds().SequenceEqual(new long[] { 10021 }));

            Tap(Resource.Id.btnSuspend);
            _H.WaitFor(() => _H.Dialog is AlertDialog);
            var confirm = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
            _H.OnMain(() => confirm.PerformClick());
            _H.WaitFor(() => !(_H.Top is ActivityWorkflow));
            // The first step's value is saved even though the second step was left empty.
            Assert.Equal("door", _H.Value<string>("SELECT V.TX_VALUE FROM WFL14_INSTANCES_VARIABLES V JOIN WFL11_INSTANCES I ON I.UI_INSTANCE = V.UI_INSTANCE WHERE I.ID_MODEL_REV = 1000 AND V.ID_VARIABLE = 10011"));
        }

        [Fact]
        public void ADecimalTypedOnASwissFrenchDeviceIsSaved()
        {
            _H.AddModel(150, 1500, 1501);
            _H.AddStep(1500, 1501, "OK", null, "CLOSED");
            // The variable is stored as a float (key FL), so the typed text has to be parsed as a
            // number.
            _H.AddVariable(1500, 1501, 15011, "QTY", "TXT", "FL");
            Open(150);
            var culture = CultureInfo.CurrentCulture;
            // CurrentCulture is per thread in .NET, so it is set on the main thread where the
            // control parses input. The old culture is restored there in finally.
            _H.OnMain(() => CultureInfo.CurrentCulture = new CultureInfo("fr-CH"));
            try
            {
                // fr-CH uses a comma as the decimal separator, so "12,5" means twelve and a half.
                Type("12,5");
                var edit = AppScreensHost.Descendants(_H.View<LinearLayout>(Resource.Id.llControls)).OfType<EditText>().First();
                // Focus leaves the field before saving.
                _H.OnMain(edit.ClearFocus);
                Tap(Resource.Id.btnSuspend);
                _H.WaitFor(() => _H.Dialog is AlertDialog);
                var confirm = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
                _H.OnMain(() => confirm.PerformClick());
                _H.WaitFor(() => !(_H.Top is ActivityWorkflow));
            }
            finally
            {
                _H.OnMain(() => CultureInfo.CurrentCulture = culture);
            }
            Assert.Equal(12.5, _H.Value<double>("SELECT V.FL_VALUE FROM WFL14_INSTANCES_VARIABLES V JOIN WFL11_INSTANCES I ON I.UI_INSTANCE = V.UI_INSTANCE WHERE I.ID_MODEL_REV = 1500 AND V.ID_VARIABLE = 15011"));
        }

        [Fact]
        public void ScanAtTheTerminalFillsTheFocusedScannableField()
        {
            _H.AddModel(500, 5000, 5001);
            _H.AddStep(5000, 5001, "OK", null, "CLOSED");
            _H.AddVariable(5000, 5001, 50011, "CODE", "TXT", "TX");
            // ALLOW_SCAN makes the field an EditTextScannable, which the next lines look for.
            _H.Exec("UPDATE WFL04_MODELS_VARIABLES SET TX_PARAMS = ? WHERE ID_VARIABLE = 50011", "{\"ALLOW_SCAN\":true}");
            Open(500);
            var edit = AppScreensHost.Descendants(_H.View<LinearLayout>(Resource.Id.llControls)).OfType<EditTextScannable>().First();
            _H.OnMain(() => edit.RequestFocus());

            // Sends a scan command with its output discarded. The focused scannable field must
            // receive the code.
            Android.Host.Terminal.Run(new System.IO.StringReader("scan SN-42"), System.IO.TextWriter.Null);
            _H.WaitFor(() => edit.Text == "SN-42");
        }

        /// <summary>
        /// Taps the search button and waits until the dialog of the given type shows exactly one
        /// result. It then picks that result and confirms with OK.
        /// </summary>
        private void PickTheOnlyResult<TDialog>(int searchButton)
        {
            Tap(searchButton);
            _H.WaitFor(() => _H.Dialog is TDialog && _H.View<ListView>(Resource.Id.lstSearchResults).Count == 1);
            var list = _H.View<ListView>(Resource.Id.lstSearchResults);
            _H.OnMain(() => list.PerformItemClick(list.GetChildAt(0), 0, 0));
            Tap(Resource.Id.btnOk);
        }

        [Fact]
        public void CustomerPickedInTheSearchDialogLandsInTheControl()
        {
            Guid entity = Guid.NewGuid(), rev = Guid.NewGuid();
            _H.Exec("INSERT INTO ARC03_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 1, 3, 1)", entity);
            _H.Exec("INSERT INTO ENTITIES_CURRENT_REVISION (UI_SYNC, UI_ENTITY, UI_ENTITY_REV) VALUES (?, ?, ?)", Guid.NewGuid(), entity, rev);
            _H.Exec("INSERT INTO ARC04_ENTITIES_REVISIONS (UI_SYNC, UI_ENTITY, DS_BUSINESS_NAME, CD_ERP_CODE, IS_PERSON, IS_ENABLED) VALUES (?, ?, 'Rossi Srl', 'R-1', 0, 1)", rev, entity);
            _H.AddModel(200, 2000, 2001);
            _H.AddStep(2000, 2001, "OK", null, "CLOSED");
            _H.AddVariable(2000, 2001, 20011, "CUSTOMER", "CUSTOMER", "UI");
            Open(200);

            PickTheOnlyResult<SearchCustomerDialog>(Resource.Id.SearchCustomerButton);

            // The dialog must be gone and the control must hold the customer's name. The ERP code
            // is checked after that.
            _H.WaitFor(() => _H.Dialog == null && _H.View<EditText>(Resource.Id.EditTextName).Text == "Rossi Srl");
            Assert.Equal("R-1", _H.View<EditText>(Resource.Id.EditTextErpCodeNumber).Text);
        }

        [Fact]
        public void ProductPickedInTheSearchDialogIsSaved()
        {
            Guid product = Guid.NewGuid(), rev = Guid.NewGuid();
            _H.Exec("INSERT INTO ARC05_PRODUCTS (UI_SYNC, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 3, 1)", product);
            _H.Exec("INSERT INTO ARC06_PRODUCTS_REVISIONS (UI_SYNC, UI_PRODUCT, CD_ERP_CODE, DS_DESCRIPTION, FL_PRICE, IS_ENABLED) VALUES (?, ?, 'P-1', 'Valve', 10, 1)", rev, product);
            _H.Exec("INSERT INTO PRODUCT_CURRENT_REVISION (UI_SYNC, UI_PRODUCT, UI_PRODUCT_REV) VALUES (?, ?, ?)", Guid.NewGuid(), product, rev);
            _H.AddModel(700, 7000, 7001);
            _H.AddStep(7000, 7001, "OK", null, "CLOSED");
            _H.AddVariable(7000, 7001, 70011, "PRODUCT", "PRODUCT", "UI");
            Open(700);

            PickTheOnlyResult<SearchProductDialog>(Resource.Id.SearchProductButton);
            _H.WaitFor(() => _H.Dialog == null && _H.View<EditText>(Resource.Id.ProductDescriptionText).Text == "Valve");

            Tap(Resource.Id.btnSuspend);
            _H.WaitFor(() => _H.Dialog is AlertDialog);
            var confirm = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
            _H.OnMain(() => confirm.PerformClick());
            _H.WaitFor(() => !(_H.Top is ActivityWorkflow));
            // The saved value is the product revision's Guid under PRODUCT_REVISION, not the
            // product's own Guid.
            Assert.Equal(rev, _H.Value<Guid>("SELECT V.UI_VALUE FROM WFL14_INSTANCES_VARIABLES V JOIN WFL11_INSTANCES I ON I.UI_INSTANCE = V.UI_INSTANCE WHERE I.ID_MODEL_REV = 7000 AND V.CD_VAR_KEY = 'PRODUCT_REVISION'"));
        }

        [Fact]
        public void AWrongPriceLeftByFocusShowsItsMessage()
        {
            _H.AddModel(710, 7100, 7101);
            _H.AddStep(7100, 7101, "OK", null, "CLOSED");
            _H.AddVariable(7100, 7101, 71011, "PRODUCT", "PRODUCT", "UI");
            _H.Exec("UPDATE WFL04_MODELS_VARIABLES SET TX_PARAMS = ? WHERE ID_VARIABLE = 71011", "{\"MODE\":1}");
            Open(710);
            var price = _H.View<EditText>(Resource.Id.PriceText);
            var quantity = _H.View<EditText>(Resource.Id.QuantityText);
            // Typing text into the price field and moving focus to quantity is what triggers the
            // check on the price.
            _H.OnMain(() => { price.RequestFocus(); price.Text = "ten"; quantity.RequestFocus(); });

            _H.WaitFor(() => _H.Dialog is AlertDialog d && AppScreensHost.MessageOf(d).Contains("ten"));
            // Dismisses dialogs one after another until none is left, since more than one may be
            // open.
            for (var dialog = _H.Dialog; dialog != null; dialog = _H.Dialog)
                _H.OnMain(dialog.Dismiss);
            _H.OnMain(_H.Top.Finish);
        }

        [Fact]
        public void ReopenedInstanceShowsItsListAndFixedListValues()
        {
            Guid tints = Guid.NewGuid();
            _H.Exec("INSERT INTO WFL00_LIST_ITEMS (UI_SYNC, CD_CODE, DS_DESCRIPTION, ID_CENTER, IS_ENABLED) VALUES (?, 'TINTS', 'Tints', 3, 1)", tints);
            // Two entries under TINTS, ordered Red then Blue.
            _H.Exec("INSERT INTO WFL00_LIST_ITEMS (UI_SYNC, UI_PARENT, CD_CODE, DS_DESCRIPTION, PR_ORDER, ID_CENTER, IS_ENABLED) VALUES (?, ?, 'RED', 'Red', 1, 3, 1), (?, ?, 'BLUE', 'Blue', 2, 3, 1)", Guid.NewGuid(), tints, Guid.NewGuid(), tints);
            _H.AddModel(800, 8000, 8001);
            _H.AddStep(8000, 8001, "OK", null, "CLOSED");
            _H.AddVariable(8000, 8001, 80011, "COLOR", "DDL", "TX");
            _H.AddVariable(8000, 8001, 80012, "SIZE", "DDL", "TX");
            // COLOR takes its choices from the TINTS list, while SIZE takes them from the
            // FREE_LIST parameter.
            _H.Exec("UPDATE WFL04_MODELS_VARIABLES SET CD_LIST_ITEMS = 'TINTS' WHERE ID_VARIABLE = 80011");
            _H.Exec("UPDATE WFL04_MODELS_VARIABLES SET TX_PARAMS = ? WHERE ID_VARIABLE = 80012", "{\"FREE_LIST\":\"Small=1;Large=2\"}");
            Open(800);
            Func<int, Spinner> spinner = id => _H.View<Spinner>(id);
            // Null when the spinner has nothing selected.
            string Chosen(int id) => spinner(id).SelectedItem?.ToString();
            foreach (var (id, text) in new[] { (Resource.Id.ListItemSpinner, "Blue"), (Resource.Id.FixedListSpinnerControl_ListItemSpinner, "Large") })
            {
                // Looks up the position by the shown text, so the test does not depend on the
                // order or on any empty first entry.
                int position = Enumerable.Range(0, spinner(id).Count).First(i => spinner(id).GetItemAtPosition(i).ToString() == text);
                _H.OnMain(() => spinner(id).SetSelection(position));
            }
            Tap(Resource.Id.btnSuspend);
            _H.WaitFor(() => _H.Dialog is AlertDialog);
            var confirm = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
            _H.OnMain(() => confirm.PerformClick());
            _H.WaitFor(() => !(_H.Top is ActivityWorkflow));

            var from = _H.Top;
            // Only this test uses revision 8000, so there is one instance to reopen.
            Guid instance = _H.Value<Guid>("SELECT UI_INSTANCE FROM WFL11_INSTANCES WHERE ID_MODEL_REV = 8000");
            _H.OnMain(() => InstanceStarter.StartEditInstance(from, instance, typeof(LoginForm)));
            _H.WaitFor(() => _H.Top is ActivityWorkflow && _H.View<LinearLayout>(Resource.Id.llControls) != null);
            Assert.Equal("Blue", Chosen(Resource.Id.ListItemSpinner));
            Assert.Equal("Large", Chosen(Resource.Id.FixedListSpinnerControl_ListItemSpinner));
            _H.OnMain(_H.Top.Finish);
        }

        /// <summary>
        /// A screen whose syncs succeed and bring nothing new, as the instance list's would with
        /// the server agreeing.
        /// </summary>
        private class SyncedScreen : Activity, TaltaTor.Core.Interfaces.ISynchronizable
        {
            public TaltaTor.Core.Sync.EnumStatus Status { get; set; } = TaltaTor.Core.Sync.EnumStatus.ConnTrue;
            public Task StartSynchronization(bool isFullSync) => Task.CompletedTask;
        }

        [Fact]
        public async Task AMultiuserEditThePlanRefusesAfterLockingLeavesTheInstanceUnlocked()
        {
            _H.AddModel(960, 9600, 9601);
            _H.AddStep(9600, 9601, "OK", null, "CLOSED");
            _H.AddVariable(9600, 9601, 96011, "PICTURE", "PHOTO", "TX");
            // IS_MULTIUSER sends the edit through the path that locks the instance. The instance
            // starts unlocked (IS_LOCKED 0).
            _H.Exec("UPDATE WFL02_MODELS_REVISIONS SET IS_MULTIUSER = 1 WHERE ID_MODEL_REV = 9600");
            Guid instance = Guid.NewGuid();
            _H.Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS, IS_LOCKED, IS_ENABLED) VALUES (?, ?, 9600, 'OPEN', 0, 1)", instance, Guid.NewGuid());
            // The plan forbids photos, so the edit start after the lock refuses this model.
            var rules = TaltaTor.Core.Base.App.Instance.AuthenticatedUser.PaymentProfileRules.WorkflowRules;
            var noPhoto = new ValvaRex.Enums.Model.PaymentProfile.WorkflowRule { Component = ValvaRex.Enums.Model.PaymentProfile.ComponentType.Photo, Enabled = false };
            // The rule is added to the authenticated user's shared rule list and removed in
            // finally, so later tests see the list unchanged.
            rules.Add(noPhoto);
            try
            {
                await Assert.ThrowsAsync<TaltaTor.Core.Base.Exceptions.InputException>(() =>
                    InstanceStarter.CheckAndEditMultiuserInstance(new SyncedScreen(), new TaltaTor.Core.Business.InstanceInfo { UiInstance = instance }, typeof(LoginForm)));
            }
            finally
            {
                rules.Remove(noPhoto);
            }
            // After the refusal, the instance must be back to unlocked.
            Assert.Equal(1L, _H.Value<long>("SELECT COUNT(*) FROM WFL11_INSTANCES WHERE UI_INSTANCE = ? AND IS_LOCKED = 0", instance));
        }

        [Fact]
        public void SummaryStepAddsAndRemovesARepeaterRow()
        {
            _H.AddModel(300, 3000, 3001);
            _H.AddStep(3000, 3001, "REPEATER", null, "CLOSED");
            // The repeater flag puts ITEM in the repeated rows, so the step first shows an empty
            // list.
            _H.AddVariable(3000, 3001, 30011, "ITEM", "TXT", "TX", repeater: true);
            Open(300);
            Func<ListView> rows = () => _H.View<ListView>(Resource.Id.lstRepeaterVar);
            Assert.Equal(0, rows().Count);

            Tap(Resource.Id.btnAdd);
            // Add opens the row's controls, and the row must show ITEM alone.
            _H.WaitFor(() => _H.View<LinearLayout>(Resource.Id.llControls) != null && ControlIds().SequenceEqual(new long[] { 30011 }));
            Type("bolt");
            Tap(Resource.Id.btnNext);
            // Next after typing returns to the list, which now has the new row.
            _H.WaitFor(() => rows() != null && rows().Count == 1);

            // The delete image is taken from the first row's view, and the row is removed only
            // after confirming.
            var delete = rows().GetChildAt(0).FindViewById<ImageView>(Resource.Id.ImgBtnDelete);
            _H.OnMain(() => delete.PerformClick());
            _H.WaitFor(() => _H.Dialog is AlertDialog);
            var confirm = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
            _H.OnMain(() => confirm.PerformClick());
            _H.WaitFor(() => rows().Count == 0);
        }

        [Fact]
        public void PrintSendsTheTextsValueToTheZebraPrinterAsZpl()
        {
            _H.AddModel(900, 9000, 9001);
            _H.AddStep(9000, 9001, "OK", null, "CLOSED");
            _H.AddVariable(9000, 9001, 90011, "LABEL", "TXT", "TX");
            // ALLOW_PRINT adds a print button. The formula gives the field a default value through
            // onDefaultValue, so nothing needs typing.
            _H.Exec("UPDATE WFL04_MODELS_VARIABLES SET TX_PARAMS = ?, TX_VALUE_FORMULA = ? WHERE ID_VARIABLE = 90011", "{\"ALLOW_PRINT\":true}",
                "<FormulaDefinitions><Events><FormulaDefinition><ValueType>VALUE</ValueType><MethodName>onDefaultValue</MethodName><Implementation>^XA^BY2,3.0^FDValve_7^FS^XZ</Implementation></FormulaDefinition></Events></FormulaDefinitions>");
            string printer = Path.Combine(Application.Context.FilesDir.Path, "printer.txt");
            // The output file is deleted first, so the wait only passes on text written by this
            // print.
            File.Delete(printer);
            Open(900);

            // Single also checks that the print button is the step's only button.
            var print = AppScreensHost.Descendants(_H.View<LinearLayout>(Resource.Id.llControls)).OfType<Button>().Single();
            _H.OnMain(() => print.PerformClick());
            // Waits until the output file contains the expected printer text.
            _H.WaitFor(() => File.Exists(printer) && File.ReadAllText(printer).Contains("^CI27\r\n^BY2,3.0^FH^FDValve_5F7^FS^XZ"));
            _H.OnMain(_H.Top.Finish);
        }

        [Fact]
        public void GpsRefusesNextWhileEmptyAndKeepsThePositionTheDeviceGives()
        {
            _H.AddModel(950, 9500, 9501);
            _H.AddStep(9500, 9501, "OK", 9502, null);
            _H.AddStep(9500, 9502, "OK", null, "CLOSED");
            _H.AddVariable(9500, 9501, 95011, "Position", "GPS", "TX");
            _H.AddVariable(9500, 9502, 95021, "REMARK", "TXT", "TX");
            // Making the GPS variable mandatory is what makes the first Next refuse.
            _H.Exec("UPDATE WFL04_MODELS_VARIABLES SET IS_MANDATORY = 1 WHERE ID_VARIABLE = 95011");
            Open(950);

            Tap(Resource.Id.btnNext);
            // The refusal comes as a dialog whose message the test matches in full.
            _H.WaitFor(() => AppScreensHost.MessageOf(_H.Dialog) == "Position is mandatory.");
            var refusal = _H.Dialog;
            _H.OnMain(refusal.Dismiss);

            var update = _H.View<Switch>(Resource.Id.GPSControl_SwitchButton);
            _H.OnMain(() => update.Checked = true);
            Android.Host.Terminal.Run(new StringReader("gps 45.4642 9.19"), TextWriter.Null);
            // The expected text is built by concatenating the number, so it uses the current
            // culture's decimal separator: " 45.4642" when that separator is a point.
            _H.WaitFor(() => _H.View<TextView>(Resource.Id.GPSControl_LatitudeLabel).Text.EndsWith(" " + 45.4642));
            Tap(Resource.Id.btnNext);
            // With a position held, Next now goes on to step 9502 and its REMARK control.
            _H.WaitFor(() => ControlIds().SequenceEqual(new long[] { 95021 }));
            _H.OnMain(_H.Top.Finish);
        }
    }
}
