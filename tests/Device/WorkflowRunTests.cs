/*
 * Runs a one-step model from start to save to reopen through WorkflowManagerInitializer. The
 * constructor seeds the center's entity rows and a model whose current revision has an entry step
 * holding one text variable. Start builds the device repositories, the formula and the device
 * services, then calls InitializeWorkflow in one of three ways: by instance id, from cached data,
 * or from the model tables. The first test fills the field, saves, checks the tables and reopens
 * the run. The second test caches the first start's data, deletes the model rows, and starts again
 * from the cache alone.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using ValvaRex.Device.Workflow.Caching;
using ValvaRex.Device.Workflow.Contracts.Implementations.Repositories;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.Deserializer;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.FileManager;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.GPS;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.Media;
using ValvaRex.Device.Workflow.Save;
using ValvaRex.Tests.Core;
using ValvaRex.Workflow;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;
using Xunit;
using Dto = ValvaRex.Device.Workflow.Contracts.Implementations.DTO;
using DeviceFormula = ValvaRex.Device.Workflow.Contracts.Implementations.Formula.Formula;

namespace ValvaRex.Tests.Device
{
    /// <summary>
    /// A one-step model run through the engine (010) with the device repositories (005), started
    /// and cached through 004 and saved through 006.
    /// </summary>
    public class WorkflowRunTests : IDisposable
    {
        /// <summary>
        /// The ids chain together: model 5 has current revision 50, whose entry step is 500, which
        /// holds variable 5000.
        /// </summary>
        private const long IdModel = 5, IdRev = 50, IdStep = 500, IdVar = 5000;
        private readonly TestApp _App;

        public WorkflowRunTests()
        {
            _App = CoreTestHost.Start();
            CoreTestHost.SignIn(11, 3);
            // An entity of type 2 with main center 3 and a current revision named 'Center'. These
            // rows back centers.GetCenter(3) in Start.
            Guid entity = Guid.NewGuid(), rev = Guid.NewGuid();
            Exec("INSERT INTO TYPE_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, CD_ENTITY_TYPE_CODE) VALUES (?, 2, 'CN')", Guid.NewGuid());
            Exec("INSERT INTO ARC03_ENTITIES (UI_SYNC, ID_ENTITY_TYPE, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 2, 3, 1)", entity);
            Exec("INSERT INTO ENTITIES_CURRENT_REVISION (UI_SYNC, UI_ENTITY, UI_ENTITY_REV) VALUES (?, ?, ?)", Guid.NewGuid(), entity, rev);
            Exec("INSERT INTO ARC04_ENTITIES_REVISIONS (UI_SYNC, UI_ENTITY, DS_BUSINESS_NAME) VALUES (?, ?, 'Center')", rev, entity);
            // ID_CURRENT_REVISION points the model at IdRev, the revision a start by IdModel
            // opens.
            Exec("INSERT INTO WFL01_MODELS (UI_SYNC, ID_MODEL, ID_CURRENT_REVISION, DS_TITLE, ID_CENTER, IS_ENABLED) VALUES (?, ?, ?, 'Visit', 3, 1)", Guid.NewGuid(), IdModel, IdRev);
            // ID_STEP_ENTRY makes IdStep the step that GetEntryStepAsync returns.
            Exec("INSERT INTO WFL02_MODELS_REVISIONS (UI_SYNC, ID_MODEL, ID_MODEL_REV, ID_STEP_ENTRY, NR_REVISION) VALUES (?, ?, ?, ?, 1)", Guid.NewGuid(), IdModel, IdRev, IdStep);
            // A single OK step with exit status CLOSED. TX_PARAMS is given as a key=value; string.
            Exec("INSERT INTO WFL03_MODELS_STEPS (UI_SYNC, ID_MODEL_REV, ID_STEP, CD_STEP_TYPE, CD_EXIT_STATUS, TX_TITLE, TX_PARAMS) VALUES (?, ?, ?, 'OK', 'CLOSED', 'Notes', 'CHECK_CONDITION_BLOCKING=0;')", Guid.NewGuid(), IdRev, IdStep);
            // The one TXT/TX variable. It becomes the single IStringTextViewModel that the first
            // test fills.
            Exec("INSERT INTO WFL04_MODELS_VARIABLES (UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, CD_NAME, CD_INPUT_TYPE, CD_VALUE_TYPE, TX_LABEL, PR_ORDER) VALUES (?, ?, ?, ?, 'Note', 'TXT', 'TX', 'Note', 1)", Guid.NewGuid(), IdRev, IdStep, IdVar);
        }

        public void Dispose()
        {
            CoreTestHost.Stop(_App);
        }

        /// <summary>
        /// Binds args to the ? placeholders in order before running the statement.
        /// </summary>
        private void Exec(string sql, params object[] args) => _App.Db.QueryExec(QueryFormatUtility.FormatSql(sql, args));

        /// <summary>
        /// The table name is concatenated into the query and only the instance id is bound. It
        /// returns 0 when no value is read.
        /// </summary>
        private int Count(string table, Guid ui) => _App.Db.QueryValue(QueryFormatUtility.FormatSql("SELECT COUNT(*) FROM " + table + " WHERE UI_INSTANCE = ?", ui), 0);

        [Fact]
        public async Task RunStartedFromTheModelIsSavedAndReopenedWithItsValue()
        {
            var initializer = new WorkflowManagerInitializer();
            // A null instance id makes Start use the model-repository branch, which creates a new
            // instance.
            await Start(initializer, null);
            // The entry step is cast to IStepState to reach its view models.
            var step = (IStepState)await initializer.GetEntryStepAsync();
            await step.ViewModels.OfType<IStringTextViewModel>().Single().SetTextValue("hello");
            // The new run's instance id, used to query the saved rows and to reopen the run.
            Guid ui = initializer.GetUiInstance();

            // SaveAsync(false) produces the save data, and WorkflowSaveManager writes it to the
            // same database.
            await new WorkflowSaveManager(await step.SaveAsync(false), _App.Db).Save();

            // One row each in the instance, step and reference tables for this run.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { Count("WFL11_INSTANCES", ui), Count("WFL12_INSTANCES_STEPS", ui), Count("WFL13_INSTANCES_REFS", ui) });
            Assert.Equal("hello", _App.Db.QueryValue<string>(QueryFormatUtility.FormatSql("SELECT TX_VALUE FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = ? AND ID_VARIABLE = ?", ui, IdVar), null));

            // A separate initializer, given the saved id, takes the reopen branch of Start.
            var reopened = new WorkflowManagerInitializer();
            await Start(reopened, ui);
            Assert.Equal(ui, reopened.GetUiInstance());
            // The value returned here was loaded from the database, since this initializer never
            // had the field set.
            var again = await ((IFirstLevelState)await reopened.GetEntryStepAsync()).SaveAsync(true);
            Assert.Equal("hello", again.InstanceVariables.Single(v => v.IdVariable == IdVar).TxValue);
        }

        [Fact]
        public async Task SecondStartOfTheRevisionUsesTheCache()
        {
            // Cache data is looked up by revision id. Nothing is cached yet, so the lookup returns
            // null.
            var repository = new WorkflowCache();
            var first = new WorkflowManagerInitializer();
            Assert.Null(repository.GetCache(IdRev));
            await Start(first, null);
            // Stores the describers read on the first start so the second start can use them.
            repository.CacheData(first.GetWorkflowCacheData());

            // The model rows are gone: only the cached describers can start the second run.
            foreach (string table in new[] { "WFL01_MODELS", "WFL02_MODELS_REVISIONS", "WFL03_MODELS_STEPS", "WFL04_MODELS_VARIABLES" })
                _App.Db.QueryExec("DELETE FROM " + table);
            // The second start finds no model rows, so it depends on the cache branch of Start.
            var second = new WorkflowManagerInitializer();
            await Start(second, null, repository.GetCache(IdRev));

            // The cache hands back the same object it stored, not a copy.
            Assert.Same(first.GetWorkflowCacheData(), repository.GetCache(IdRev));
            Assert.Equal(IdRev, second.GetIdModelRevision());
            // Starting from the cache still creates a new instance with its own id.
            Assert.NotEqual(first.GetUiInstance(), second.GetUiInstance());
            Assert.Equal(IdStep, (await second.GetEntryStepAsync()).Id);
        }

        /// <summary>
        /// The branch order matters: an instance id wins over a cache, and the model repositories
        /// are used only when neither is given.
        /// </summary>
        private static Task Start(WorkflowManagerInitializer initializer, Guid? uiInstance, WorkflowCacheData cache = null)
        {
            var products = new ProductRevisionRepository();
            var entities = new EntityRevisionRepository();
            var categories = new CategoryRepository();
            var lists = new ListRepository();
            var users = new UserRepository();
            var centers = new CenterRepository();
            // User 11 and center 3 are read from the seeded tables. The same objects go to both
            // the formula and the initializer.
            IUser user = users.GetUser(11);
            ICenter center = centers.GetCenter(3);
            var formula = new DeviceFormula(products, entities, categories, lists, users, center, user);
            // The device services as 001 hands them on; this model has no photo, media or GPS item.
            IFileManager files = new FileManager(App.Instance.FileManager);
            IImageCompressor images = new ImageCompressor(null);
            IMediaManager media = new MediaManager(App.Instance.MediaManager);
            ITDoxGps gps = new ValvaRexGps(App.Instance.GpsService);
            // The reopen branch still passes the model repositories; only the cache branch
            // replaces them.
            if (uiInstance.HasValue)
                return initializer.InitializeWorkflow(uiInstance.Value, new WorkflowConfiguration(), new ModelRepository(), new ModelRevisionRepository(), new ModelStepRepository(), new ModelVariableRepository(),
                    new InstanceRepository(), new InstanceStepRepository(), new InstanceVariableRepository(), new InstanceUserListChangeRepository(), new UserListFieldsRepository(), new UserListValuesRepository(),
                    new EventRepository(), new EventObjectRepository(), products, entities, categories, lists, new UserListSearcherItemRepository(), users, centers, user, center,
                    new DeserializerFactory(), formula, files, images, media, gps);
            // This branch passes the cache where the other branches pass the four model
            // repositories.
            if (cache != null)
                return initializer.InitializeWorkflow(IdModel, new WorkflowConfiguration(), cache,
                    new InstanceRepository(), new InstanceStepRepository(), new InstanceVariableRepository(), new InstanceUserListChangeRepository(), new UserListFieldsRepository(), new UserListValuesRepository(),
                    new EventRepository(), new EventObjectRepository(), products, entities, categories, lists, new UserListSearcherItemRepository(), users, centers, user, center,
                    new DeserializerFactory(), formula, files, images, media, gps);
            return initializer.InitializeWorkflow(IdModel, new WorkflowConfiguration(), new ModelRepository(), new ModelRevisionRepository(), new ModelStepRepository(), new ModelVariableRepository(),
                new InstanceRepository(), new InstanceStepRepository(), new InstanceVariableRepository(), new InstanceUserListChangeRepository(), new UserListFieldsRepository(), new UserListValuesRepository(),
                new EventRepository(), new EventObjectRepository(), products, entities, categories, lists, new UserListSearcherItemRepository(), users, centers, user, center,
                new DeserializerFactory(), formula, files, images, media, gps);
        }
    }
}
