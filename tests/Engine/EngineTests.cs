/*
 * Drives the workflow engine through WorkflowManagerBuilder against model rows that the
 * constructor writes. Tests change those rows before calling Start, so each run reads the changed
 * model. Start builds a manager either from the model id or from a saved instance id, then
 * initializes it, optionally with planned event objects. FillFirstStep fills every field on the
 * entry step and calls Next, which gives tests a common way into the second step and, one Next
 * later, the repeater summary. Saved data is written with WorkflowSaveManager before a run is
 * reopened by instance id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using ValvaRex.Device.Workflow.Contracts.Implementations.DTO;
using ValvaRex.Device.Workflow.Contracts.Implementations.Repositories;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.Deserializer;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.FileManager;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.GPS;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.Media;
using ValvaRex.Device.Workflow.Save;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Instance;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Enums.Utils;
using ValvaRex.Tests.Core;
using ValvaRex.Workflow;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;
using ValvaRex.Workflows.Serializators;
using Xunit;
using DeviceFormula = ValvaRex.Device.Workflow.Contracts.Implementations.Formula.Formula;

namespace ValvaRex.Tests.Engine
{
    /// <summary>
    /// The workflow engine (010) run through WorkflowManagerBuilder with the device repositories (005)
    /// on a database made from the schema. The model: a step of five kinds of field, a step with a
    /// default-value formula and two visible conditions, and a repeater step.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// Model 8 has current revision 80, and the steps 801, 802 and 803 are chained in that
        /// order.
        /// </summary>
        private const long IdModel = 8, IdRev = 80, Step1 = 801, Step2 = 802, Step3 = 803;
        /// <summary>
        /// The parameters every step gets. One test appends a further key to this string for Step1.
        /// </summary>
        private const string StepParams = "CHECK_CONDITION_BLOCKING=0;REPEATER_CHECK_CONDITION_BLOCKING=0;";
        private readonly TestApp _App;

        public EngineTests()
        {
            _App = CoreTestHost.Start();
            CoreTestHost.SignIn(11, 3);
            // The center's business data, which the center repository joins.
            Guid entity = Guid.NewGuid(), rev = Guid.NewGuid();
            Exec("INSERT INTO TYPE_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, CD_ENTITY_TYPE_CODE) VALUES (?, 2, 'CN')", Guid.NewGuid());
            Exec("INSERT INTO ARC03_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 2, 3, 1)", entity);
            Exec("INSERT INTO ENTITIES_CURRENT_REVISION (UI_SYNC, UI_ENTITY, UI_ENTITY_REV) VALUES (?, ?, ?)", Guid.NewGuid(), entity, rev);
            Exec("INSERT INTO ARC04_ENTITIES_REVISIONS (UI_SYNC, UI_ENTITY, DS_BUSINESS_NAME) VALUES (?, ?, 'Center')", rev, entity);
            Exec("INSERT INTO WFL01_MODELS (UI_SYNC, ID_MODEL, ID_CURRENT_REVISION, DS_TITLE, ID_CENTER, IS_ENABLED) VALUES (?, ?, ?, 'Audit', 3, 1)", Guid.NewGuid(), IdModel, IdRev);
            // Step1 is the entry step, so a new run opens on it.
            Exec("INSERT INTO WFL02_MODELS_REVISIONS (UI_SYNC, ID_MODEL, ID_MODEL_REV, ID_STEP_ENTRY, NR_REVISION) VALUES (?, ?, ?, ?, 1)", Guid.NewGuid(), IdModel, IdRev, Step1);
            // Each step's next step is stored as ID_STEP_YES. Step3 has none and exits CLOSED.
            AddStep(Step1, "OK", Step2, null);
            AddStep(Step2, "OK", Step3, null);
            AddStep(Step3, "REPEATER", null, "CLOSED");
            // NOTE is the only mandatory field, which is why the validation test expects exactly
            // one item error.
            AddVariable(Step1, 1, "NOTE", "TXT", "TX", mandatory: true);
            AddVariable(Step1, 2, "QTY", "TXT", "NR");
            AddVariable(Step1, 3, "TEMP", "TXT", "FL");
            AddVariable(Step1, 4, "DONE", "CHK", "BIT");
            AddVariable(Step1, 5, "VISIT", "DTP", "DT");
            // A JavaScript onDefaultValue formula. With QTY set to 4 on Step1, DOUBLE opens on
            // Step2 as 8.
            var defaultValue = new FormulaDefinitions
            {
                Events = new List<FormulaDefinition> { new FormulaDefinition { ValueType = ImplementationTypes.Formula, FormulaType = FormulaTypeValues.Javascript, MethodName = Names.onDefaultValue, Implementation = "return Vars.QTY * 2;" } }
            };
            // Formula definitions are stored as XML in TX_VALUE_FORMULA.
            AddVariable(Step2, 6, "DOUBLE", "TXT", "NR", formula: new XmlSerializator<FormulaDefinitions>().Serialize(defaultValue));
            // With QTY 4, the test 4 > 3 makes MANY visible, and the test 4 > 100 hides LOTS.
            AddVariable(Step2, 7, "MANY", "TXT", "TX", visible: Condition("{Var.QTY} > 3"));
            AddVariable(Step2, 8, "LOTS", "TXT", "TX", visible: Condition("{Var.QTY} > 100"));
            // ITEM and PIECES are the repeater's columns, in that order, which is the order their
            // values appear in each row.
            AddVariable(Step3, 9, "ITEM", "TXT", "TX", repeater: true);
            AddVariable(Step3, 10, "PIECES", "TXT", "NR", repeater: true);
        }

        public void Dispose()
        {
            CoreTestHost.Stop(_App);
        }

        private void Exec(string sql, params object[] args) => _App.Db.QueryExec(QueryFormatUtility.FormatSql(sql, args));

        /// <summary>
        /// Inserts a step of revision IdRev with the shared parameters. A null next leaves the step
        /// without a following step.
        /// </summary>
        private void AddStep(long id, string type, long? next, string exit) =>
            Exec("INSERT INTO WFL03_MODELS_STEPS (UI_SYNC, ID_MODEL_REV, ID_STEP, CD_STEP_TYPE, ID_STEP_YES, CD_EXIT_STATUS, TX_TITLE, TX_PARAMS) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                Guid.NewGuid(), IdRev, id, type, next, exit, "Step " + id, StepParams);

        /// <summary>
        /// PR_ORDER is set to the variable id and TX_LABEL to its name, so a step's fields sort by
        /// their ids.
        /// </summary>
        private void AddVariable(long step, long id, string name, string input, string value, bool mandatory = false, bool repeater = false, string formula = null, string visible = null) =>
            Exec("INSERT INTO WFL04_MODELS_VARIABLES (UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, PR_ORDER, CD_NAME, TX_LABEL, CD_INPUT_TYPE, CD_VALUE_TYPE, IS_MANDATORY, IS_REPEATER, TX_VALUE_FORMULA, TX_VISIBLE_CONDITION) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                Guid.NewGuid(), IdRev, step, id, (int)id, name, name, input, value, mandatory, repeater, formula, visible);

        /// <summary>
        /// Serializes a single AND group holding one variable test as JSON, the form stored in
        /// TX_VISIBLE_CONDITION and TX_YES_CONDITION.
        /// </summary>
        private static string Condition(string sql) =>
            new JsonSerializator<ConditionFormula>().Serialize(new ConditionFormula { Group = new ConditionGroup { Operator = "AND", Variables = new List<string> { sql } } });

        /// <summary>
        /// Single throws if the step has no matching view model, or more than one, of that type and
        /// name.
        /// </summary>
        private static T Field<T>(IStepState step, string name) where T : IWorkflowViewModel => step.ViewModels.OfType<T>().Single(v => v.VariableName == name);

        /// <summary>
        /// The values set here are the ones the tests read back after Previous, after a save, or
        /// after a reopen.
        /// </summary>
        private static async Task<IStepState> FillFirstStep(IStepState step)
        {
            await Field<IStringTextViewModel>(step, "NOTE").SetTextValue("door");
            await Field<IIntegerTextViewModel>(step, "QTY").SetTextValue(4);
            await Field<IDoubleTextViewModel>(step, "TEMP").SetTextValue(21.5);
            await Field<ICheckViewModel>(step, "DONE").SetCheck(true);
            await Field<IDateTimeViewModel>(step, "VISIT").SetDateTime(new DateTime(2024, 5, 6, 7, 8, 0));
            return (IStepState)await step.Next();
        }

        [Fact]
        public async Task EntryStepTakesValuesGoesNextWithComputedFieldsAndBack()
        {
            var step = (IStepState)await (await Start(null)).GetEntryStepAsync();
            Assert.Equal(Step1, step.Id);
            Assert.True(step.IsFirstStep);
            // Ordering by Order gives the fields in id order, 1 to 5.
            Assert.Equal(new[] { "NOTE", "QTY", "TEMP", "DONE", "VISIT" }, step.ViewModels.OrderBy(v => v.Order).Select(v => v.VariableName));

            var second = await FillFirstStep(step);
            Assert.Equal(Step2, second.Id);
            // DOUBLE is computed as QTY × 2 = 4 × 2 = 8.
            Assert.Equal(8, Field<IIntegerTextViewModel>(second, "DOUBLE").CurrentTextValue);
            Assert.True(Field<IStringTextViewModel>(second, "MANY").IsVisible);
            Assert.False(Field<IStringTextViewModel>(second, "LOTS").IsVisible);

            // Going back shows every value entered on Step1 again, typed as entered.
            var back = (IStepState)await second.Previous();
            Assert.Equal(Step1, back.Id);
            Assert.Equal("door", Field<IStringTextViewModel>(back, "NOTE").CurrentTextValue);
            Assert.Equal(4, Field<IIntegerTextViewModel>(back, "QTY").CurrentTextValue);
            Assert.Equal(21.5, Field<IDoubleTextViewModel>(back, "TEMP").CurrentTextValue);
            Assert.True(Field<ICheckViewModel>(back, "DONE").CurrentCheck);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 0), Field<IDateTimeViewModel>(back, "VISIT").CurrentDateTime);
        }

        [Fact]
        public async Task ListFieldWithAnEmptyListCodeOpensAsAFixedList()
        {
            // A DDL variable added to Step1 before Start.
            AddVariable(Step1, 11, "KIND", "DDL", "TX");
            // An empty list code, rather than a missing one, makes the engine open the field as a
            // fixed list.
            Exec("UPDATE WFL04_MODELS_VARIABLES SET CD_LIST_ITEMS = '' WHERE ID_VARIABLE = 11");
            var step = (IStepState)await (await Start(null)).GetEntryStepAsync();
            Assert.Equal("KIND", Assert.Single(step.ViewModels.OfType<IFixedListViewModel>()).VariableName);
        }

        [Fact]
        public async Task IntegerFieldLeftEmptyByItsFormatFormulaStaysEmpty()
        {
            // An onFormat formula that returns the value it is given.
            var format = new FormulaDefinitions
            {
                Events = new List<FormulaDefinition> { new FormulaDefinition { ValueType = ImplementationTypes.Formula, FormulaType = FormulaTypeValues.Javascript, MethodName = Names.onFormat, Implementation = "return { value: value };" } }
            };
            AddVariable(Step1, 11, "SPARE", "TXT", "NR", formula: new XmlSerializator<FormulaDefinitions>().Serialize(format));
            var second = await FillFirstStep((IStepState)await (await Start(null)).GetEntryStepAsync());
            // SPARE is never set. After Next and Previous it is still null rather than 0.
            Assert.Null(Field<IIntegerTextViewModel>((IStepState)await second.Previous(), "SPARE").CurrentTextValue);
        }

        [Fact]
        public async Task MandatoryEmptyFieldGivesTheValidationException()
        {
            var step = (IStepState)await (await Start(null)).GetEntryStepAsync();
            // Next with NOTE empty throws instead of returning the next step.
            var error = await Assert.ThrowsAsync<WorkflowValidationException>(() => step.Next());
            Assert.Equal("NOTE", Assert.Single(error.ItemExceptions).VariableName);
        }

        [Fact]
        public async Task SaveAndResumeStepAsksToSaveAndItsNextGoesOnToTheNextStep()
        {
            // Appends SaveAndResumeOnNextStep=1 to Step1's parameters.
            Exec("UPDATE WFL03_MODELS_STEPS SET TX_PARAMS = ? WHERE ID_STEP = ?", StepParams + "SaveAndResumeOnNextStep=1;", Step1);
            var step = (IStepState)await (await Start(null)).GetEntryStepAsync();
            // Next on the changed Step1 throws this exception, which carries the way forward.
            var error = await Assert.ThrowsAsync<WorkflowSaveAndExitRequestedException>(() => FillFirstStep(step));
            // After saving, the caller runs Next to go on.
            var second = (IStepState)await error.Next();
            Assert.Equal(Step2, second.Id);
            Assert.Equal(8, Field<IIntegerTextViewModel>(second, "DOUBLE").CurrentTextValue);
        }

        [Fact]
        public async Task RepeaterSummaryAddsEditsAndRemovesRows()
        {
            var step = (IStepState)await (await Start(null)).GetEntryStepAsync();
            // The Next after Step2 leads to Step3, which is shown as a summary of repeater rows.
            var summary = (ISummaryStepState)await (await FillFirstStep(step)).Next();
            Assert.Equal(Step3, summary.Id);
            Assert.True(summary.IsLastStep);

            // Each Add opens an empty row step. Next on that row returns to the summary with the
            // row appended.
            foreach (var (item, pieces) in new[] { ("bolt", 3), ("nut", 5) })
            {
                var row = (IRepeatedStepState)await summary.Add();
                await row.ViewModels.OfType<IStringTextViewModel>().Single().SetTextValue(item);
                await row.ViewModels.OfType<IIntegerTextViewModel>().Single().SetTextValue(pieces);
                summary = (ISummaryStepState)await row.Next();
            }
            // Rows in order give bolt/3, then nut/5.
            Assert.Equal(new object[] { "bolt", 3, "nut", 5 }, summary.RepeaterViewModel.DataSource.Rows.SelectMany(r => r.Values));

            // Edit(0) opens the first row holding its current values.
            var edited = (IRepeatedStepState)await summary.Edit(0);
            Assert.Equal("bolt", edited.ViewModels.OfType<IStringTextViewModel>().Single().CurrentTextValue);
            await edited.ViewModels.OfType<IStringTextViewModel>().Single().SetTextValue("screw");
            summary = (ISummaryStepState)await edited.Next();
            // Remove(1) drops the nut row, leaving the edited bolt row as screw/3.
            summary = (ISummaryStepState)await summary.Remove(1);
            Assert.Equal(new object[] { "screw", 3 }, Assert.Single(summary.RepeaterViewModel.DataSource.Rows).Values);

            // Only the remaining row is in the saved variables: one text value for variable 9 and
            // one number for variable 10.
            var saved = await summary.SaveAsync(true);
            Assert.Equal(new[] { "screw" }, saved.InstanceVariables.Where(v => v.IdVariable == 9).Select(v => v.TxValue));
            Assert.Equal(new[] { 3 }, saved.InstanceVariables.Where(v => v.IdVariable == 10).Select(v => v.NrValue));

            // Reopened, the summary shows the row that was kept.
            await new WorkflowSaveManager(saved, _App.Db).Save();
            // The run was saved on Step3, so reopening it lands on the summary with its row.
            var reopened = (ISummaryStepState)await (await Start(saved.Instance.UiInstance)).GetEntryStepAsync();
            Assert.Equal(new object[] { "screw", 3 }, Assert.Single(reopened.RepeaterViewModel.DataSource.Rows).Values);
            // Next on the last step ends the run, which the app then saves.
            await Assert.ThrowsAsync<WorkflowFinishedException>(() => reopened.Next());
            var closed = await reopened.SaveAsync(false);
            // A save after the run has finished gives the Closed status and keeps the row values.
            Assert.Equal(InstanceStatus.Closed.GetValvaRexValue(), closed.Instance.CdStatus);
            Assert.Equal(new[] { "screw" }, closed.InstanceVariables.Where(v => v.IdVariable == 9).Select(v => v.TxValue));
        }

        [Fact]
        public async Task RepeaterAverageLeavesOutRowsWithoutAValue()
        {
            // A repeater-formula field on Step3.
            AddVariable(Step3, 11, "AVERAGE", "REPEATER_FORMULA", "FL");
            // The parameters ask for the average of variable 10, PIECES.
            Exec("UPDATE WFL04_MODELS_VARIABLES SET TX_PARAMS = '{\"FORMULA\":\"AVG\",\"VARIABLE_REF\":\"10\"}' WHERE ID_VARIABLE = 11");
            var summary = (ISummaryStepState)await (await FillFirstStep((IStepState)await (await Start(null)).GetEntryStepAsync())).Next();
            // One row gets 4 pieces and the other gets none. The empty row is left out, so the
            // average is 4 rather than 2.
            foreach (var pieces in new int?[] { 4, null })
            {
                var row = (IRepeatedStepState)await summary.Add();
                await row.ViewModels.OfType<IStringTextViewModel>().Single().SetTextValue("bolt");
                if (pieces.HasValue)
                    await row.ViewModels.OfType<IIntegerTextViewModel>().Single().SetTextValue(pieces);
                summary = (ISummaryStepState)await row.Next();
            }
            Assert.Equal(4, Assert.Single(summary.SummaryViewModel.Averages).Value);
        }

        [Fact]
        public async Task SaveAndAbortGiveTheInstanceDataAndTheSavedInstanceReopensWithItsValues()
        {
            var manager = await Start(null);
            var second = await FillFirstStep((IStepState)await manager.GetEntryStepAsync());

            // SaveAsync(true) marks the data as suspended. The instance keeps the manager's id and
            // the revision it was started from.
            IWorkflowSaveData saved = await second.SaveAsync(true);
            Assert.True(saved.Suspended);
            Assert.Equal(manager.UiInstance, saved.Instance.UiInstance);
            Assert.Equal(IdRev, saved.Instance.IdModelRev);
            Assert.Equal("door", saved.InstanceVariables.Single(v => v.IdVariable == 1).TxValue);
            // DOUBLE is saved with its computed value of 8.
            Assert.Equal(8, saved.InstanceVariables.Single(v => v.IdVariable == 6).NrValue);
            // Aborting the same run gives data with the same instance id but the Aborted status.
            // The suspended save stays Open.
            IWorkflowSaveData aborted = await second.AbortAsync();
            Assert.Equal(manager.UiInstance, aborted.Instance.UiInstance);
            Assert.Equal(InstanceStatus.Open.GetValvaRexValue(), saved.Instance.CdStatus);
            Assert.Equal(InstanceStatus.Aborted.GetValvaRexValue(), aborted.Instance.CdStatus);

            // Only the suspended save is written, so the reopened run is the open one.
            await new WorkflowSaveManager(saved, _App.Db).Save();
            var reopened = await Start(manager.UiInstance);
            Assert.Equal(manager.UiInstance, reopened.UiInstance);
            // The suspended run resumes on the step it was saved on.
            var resumed = (IStepState)await reopened.GetEntryStepAsync();
            Assert.Equal(Step2, resumed.Id);
            Assert.Equal(8, Field<IIntegerTextViewModel>(resumed, "DOUBLE").CurrentTextValue);
            var step = (IStepState)await resumed.Previous();
            Assert.Equal("door", Field<IStringTextViewModel>(step, "NOTE").CurrentTextValue);
            Assert.Equal(4, Field<IIntegerTextViewModel>(step, "QTY").CurrentTextValue);
            Assert.True(Field<ICheckViewModel>(step, "DONE").CurrentCheck);
        }

        [Fact]
        public async Task SavedInstanceWhoseNextStepsAreNowSkippedReopensOnTheLastShownStep()
        {
            var manager = await Start(null);
            var saved = await (await FillFirstStep((IStepState)await manager.GetEntryStepAsync())).SaveAsync(true);
            await new WorkflowSaveManager(saved, _App.Db).Save();
            // After the save, Step2 and Step3 are given the yes-condition QTY > 100. With QTY at 4
            // both fail, so Step1 is the last step still shown.
            Exec("UPDATE WFL03_MODELS_STEPS SET TX_YES_CONDITION = ? WHERE ID_STEP IN (?, ?)", Condition("{Var.QTY} > 100"), Step2, Step3);

            var resumed = (IStepState)await (await Start(manager.UiInstance)).GetEntryStepAsync();
            Assert.Equal(Step1, resumed.Id);
        }

        [Fact]
        public async Task RepeaterAgendaRowWithAnEmptyPlannedDateGivesAnEmptyCell()
        {
            // A date-only planned-date column added to the repeater.
            AddVariable(Step3, 11, "PLANNED", "DTP", "DT", repeater: true);
            Exec("UPDATE WFL04_MODELS_VARIABLES SET TX_PARAMS = ? WHERE ID_VARIABLE = 11", "{\"DATETIME_PICKER_MODE\":\"DATE\"}");
            // The agenda plans one row whose date is unset, which the event carries as DateTime.MinValue.
            var planned = new EventObject(Guid.NewGuid(), "DTP", "PLANNED", Step3, 0, 0, false, null, "DT", null, 0, DateTime.MinValue, 0, Guid.Empty, null, false);
            // The event object is passed to InitializeAsync when the run starts.
            var step = (IStepState)await (await Start(null, new[] { planned })).GetEntryStepAsync();
            var summary = (ISummaryStepState)await (await FillFirstStep(step)).Next();
            // The planned row's date cell is null rather than DateTime.MinValue.
            Assert.Null(Assert.Single(summary.RepeaterViewModel.DataSource.Rows)["PLANNED"]);
        }

        /// <summary>
        /// A saved instance id reopens that run, including the event repository. A null id starts a
        /// new run of IdModel.
        /// </summary>
        private static async Task<IWorkflowManager> Start(Guid? uiInstance, IEnumerable<IEventObject> eventObjects = null)
        {
            var products = new ProductRevisionRepository();
            var entities = new EntityRevisionRepository();
            var categories = new CategoryRepository();
            var lists = new ListRepository();
            var users = new UserRepository();
            var centers = new CenterRepository();
            var formula = new DeviceFormula(products, entities, categories, lists, users, centers.GetCenter(3), users.GetUser(11));
            // This model has no photo, media or GPS item; a reopened instance gets its pictures folder.
            IWorkflowManager manager = uiInstance.HasValue
                ? await WorkflowManagerBuilder.NewWorkflowManagerFromUiInstance(uiInstance.Value, 11, 3, new WorkflowConfiguration(), new ModelRepository(), new ModelRevisionRepository(),
                    new ModelStepRepository(), new ModelVariableRepository(), new EventRepository(), new DeserializerFactory(), formula, users, centers, new InstanceRepository(),
                    new InstanceStepRepository(), new InstanceVariableRepository(), new EventObjectRepository(), new UserListValuesRepository(), new UserListFieldsRepository(),
                    new InstanceUserListChangeRepository(), products, entities, lists, categories, new UserListSearcherItemRepository(),
                    new FileManager(App.Instance.FileManager), new ValvaRexGps(null), new MediaManager(null), new ImageCompressor(null))
                : await WorkflowManagerBuilder.NewWorkflowManagerFromIdModel(IdModel, 11, 3, new WorkflowConfiguration(), new ModelRepository(), new ModelRevisionRepository(),
                    new ModelStepRepository(), new ModelVariableRepository(), new DeserializerFactory(), formula, users, centers, new InstanceRepository(),
                    new InstanceStepRepository(), new InstanceVariableRepository(), new EventObjectRepository(), new UserListValuesRepository(), new UserListFieldsRepository(),
                    new InstanceUserListChangeRepository(), products, entities, lists, categories, new UserListSearcherItemRepository(),
                    new FileManager(App.Instance.FileManager), new ValvaRexGps(null), new MediaManager(null), new ImageCompressor(null));
            // Tests that plan no rows pass null here.
            await manager.InitializeAsync(eventObjects);
            return manager;
        }
    }
}
