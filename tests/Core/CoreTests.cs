/*
 * Exercises the core against a real SQLite database. xUnit creates a new class instance per test,
 * so each test gets a fresh database from the constructor and has it removed in Dispose. The tests
 * cover settings persistence, insert, update and delete of business objects with sync tracking,
 * YConverter round trips with UpdInsBySyncId, and the login choice between a server sync and
 * offline access. They also cover cleanup of orphaned event objects, category filter SQL, workflow
 * model lookup and instance copying. Rows are mostly seeded with raw SQL through the Exec helper,
 * and FakeSynchronizer stands in for the server by recording calls and throwing its configured
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Connection;
using TaltaTor.Core.Data;
using TaltaTor.Core.Managers;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Utils;
using ValvaRex.Core.Utils;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using Xunit;

namespace ValvaRex.Tests.Core
{
    /// <summary>
    /// The core against a real SQLite file. App.Instance is process-wide, so these tests share one
    /// class and run one after another.
    /// </summary>
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// Set in the constructor by Start and torn down in Dispose by Stop, once per test.
        /// </summary>
        private readonly TestApp _App;

        public CoreTests()
        {
            _App = CoreTestHost.Start();
        }

        /// <summary>
        /// xUnit calls this after each test, even a failing one, so the database and key files are
        /// always deleted.
        /// </summary>
        public void Dispose()
        {
            CoreTestHost.Stop(_App);
        }

        [Fact]
        public void DbSettingsAreStoredAndReadBack()
        {
            // Before any setting is written, the new database reports itself uninitialized.
            Assert.False(_App.DatabaseSettings.IsDbInitialized);
            DateTime lastSync = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            _App.DatabaseSettings.LastUserName = "ann@test";
            // The token contains a semicolon, to check that such a value is stored and read back
            // unchanged.
            _App.DatabaseSettings.Token = "s3cret;pw";
            _App.DatabaseSettings.LastSync = lastSync;
            _App.DatabaseSettings.SyncVersion = "7";

            // A new DbSettings instance over the same database reads the values back from it.
            ISystemInfo reread = new DbSettings(_App.Db);
            Assert.True(reread.IsDbInitialized);
            Assert.Equal("ann@test", reread.LastUserName);
            Assert.Equal("s3cret;pw", reread.Token);
            // LastSync is compared in UTC, since it may come back as local time.
            Assert.Equal(lastSync, reread.LastSync.ToUniversalTime());
            Assert.Equal("7", reread.SyncVersion);
        }

        [Fact]
        public void BObjectInsertUpdateDeleteKeepsSyncTracking()
        {
            // Signs in user 11 of center 3. The insert below records that user as ID_US_INSERT.
            CoreTestHost.SignIn(11, 3);
            var category = new TaltaTor.Core.Business.Category { IdCenter = 3, CdCategory = "RED", TxDescription = "Red", CdClassification = "COLOR" };
            category.InsertIntoDb();
            // InsertIntoDb gives the object a non-empty UiSync, which the queries below use to
            // find the row.
            Assert.NotEqual(Guid.Empty, category.UiSync);
            DataRow row = _App.Db.QueryRow("SELECT * FROM CAT_CATEGORIES WHERE UI_SYNC = " + category.UiSync.Q());
            Assert.Equal("Red", row["TX_DESCRIPTION"]);
            Assert.Equal(11L, Convert.ToInt64(row["ID_US_INSERT"]));
            // A row written on the device is newer than the 1980 mark of server rows, so it is sent.
            Assert.True(Convert.ToDateTime(row["DT_UPDATE"]) > new DateTime(1980, 1, 2));

            category.TxDescription = "Dark red";
            category.UpdateDb();
            Assert.Equal("Dark red", _App.Db.QueryValue<string>("SELECT TX_DESCRIPTION FROM CAT_CATEGORIES WHERE UI_SYNC = " + category.UiSync.Q()));

            // DeleteByUiSync returns the number of rows removed. The asserts below check that it
            // also wrote a SYS10_SYNC_DELETED entry with the table name, GUID and center 3.
            Assert.Equal(1, DataAccess.DeleteByUiSync(category.UiSync, "CAT_CATEGORIES"));
            Assert.False(_App.Db.QueryExists("SELECT 1 FROM CAT_CATEGORIES WHERE UI_SYNC = " + category.UiSync.Q()));
            DataRow deleted = _App.Db.QueryRow("SELECT * FROM SYS10_SYNC_DELETED");
            Assert.Equal("CAT_CATEGORIES", deleted["CD_TABLE_NAME"]);
            Assert.Equal(category.UiSync, (Guid)deleted["UI_SYNC"]);
            Assert.Equal(3L, Convert.ToInt64(deleted["ID_CENTER"]));

            // Deleting a row that is not there records nothing to send.
            Assert.Equal(0, DataAccess.DeleteByUiSync(Guid.NewGuid(), "CAT_CATEGORIES"));
            // Still one entry: only the earlier, real delete was recorded.
            Assert.Equal(1, _App.Db.QueryValue<int>("SELECT COUNT(*) FROM SYS10_SYNC_DELETED", 0));
        }

        [Fact]
        public void BObjectStoresANumberBeyondTheDecimalRange()
        {
            CoreTestHost.SignIn(11, 3);
            // 1e30 exceeds decimal's range (about 7.9e28), so FL_VALUE must pass through as a
            // double for the value to match.
            new InstanceVariable { UiInstance = Guid.NewGuid(), IdModelRev = 100, IdStep = 1, IdVariable = 1, PrIndex = 1, CdName = "N", CdVarKey = "VALUE", CdValueType = "FL", FlValue = 1e30 }.InsertIntoDb();
            Assert.Equal(1e30, _App.Db.QueryValue<double>("SELECT FL_VALUE FROM WFL14_INSTANCES_VARIABLES"));
        }

        [Fact]
        public void YConverterRoundTripsATableAndItIsWrittenBySyncId()
        {
            // The columns mirror those of CAT_CATEGORIES, with UI_SYNC as primary key, so the key
            // can be checked after the round trip.
            var dt = new DataTable("CAT_CATEGORIES");
            dt.Columns.Add("UI_SYNC", typeof(Guid));
            dt.Columns.Add("ID_CENTER", typeof(long));
            dt.Columns.Add("CD_CATEGORY", typeof(string)).MaxLength = 50;
            dt.Columns.Add("TX_DESCRIPTION", typeof(string)).MaxLength = 255;
            dt.Columns.Add("DT_UPDATE", typeof(DateTime));
            dt.PrimaryKey = new[] { dt.Columns["UI_SYNC"] };
            Guid id = Guid.NewGuid();
            DateTime serverStamp = new DateTime(1980, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The first row's description holds '%', '@' and CR/LF and its code holds ';'. The
            // second row has a null description. Together they check that these values survive
            // conversion.
            dt.Rows.Add(id, 3L, "A;B", "50% @home\r\nnext", serverStamp);
            dt.Rows.Add(Guid.NewGuid(), 3L, "EMPTY", DBNull.Value, serverStamp);
            var ds = new DataSet();
            ds.Tables.Add(dt);

            TaltaTor.Core.WS.ydataset y = YConverter.ConvertToY(ds, false);
            // Only the first converted table is read back.
            DataTable back = YConverter.ConvertFromY(y.tables[0]);

            Assert.Equal("CAT_CATEGORIES", back.TableName);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal(id, back.Rows[0]["UI_SYNC"]);
            Assert.Equal("A;B", back.Rows[0]["CD_CATEGORY"]);
            Assert.Equal("50% @home\r\nnext", back.Rows[0]["TX_DESCRIPTION"]);
            Assert.Equal(serverStamp, ((DateTime)back.Rows[0]["DT_UPDATE"]).ToUniversalTime());
            Assert.Equal(new[] { "UI_SYNC" }, back.PrimaryKey.Select(c => c.ColumnName));

            // The same rows arriving twice update instead of duplicating.
            Assert.Equal(2, _App.Db.UpdInsBySyncId(back));
            // Both calls report 2 rows. The count of 2 below shows the second call updated the
            // rows in place.
            back.Rows[0]["TX_DESCRIPTION"] = "changed";
            Assert.Equal(2, _App.Db.UpdInsBySyncId(back));
            Assert.Equal(2, _App.Db.QueryValue<int>("SELECT COUNT(*) FROM CAT_CATEGORIES", 0));
            Assert.Equal("changed", _App.Db.QueryValue<string>("SELECT TX_DESCRIPTION FROM CAT_CATEGORIES WHERE UI_SYNC = " + id.Q()));

            // A row with a wrong number of cells is rejected.
            var cols = YConverter.GetColumns(y.tables[0]);
            // "only;two" splits at the semicolon into two cells, while the table has five columns.
            Assert.Throws<GenericException>(() => YConverter.GetRow(cols, "only;two"));
        }

        [Fact]
        public void LoginDecidesBetweenSyncAndOfflineAccess()
        {
            // Every server call of the fake throws this WebException. The login is expected to
            // surface a ConnectionException instead.
            var sync = new FakeSynchronizer { Failure = new WebException("server unreachable") };
            _App.SetSynchronizer(sync);
            var device = new TestDevice();
            var config = new TestConfig { MaxOfflineDaysValue = 3 };
            // The login gets its own device and config, so the test can change Version and use an
            // offline limit of 3 days.
            var login = new LoginManager(_App.Db, sync, _App.DatabaseSettings, device, config, _App.Lang, null);

            // Never synced: the first login must sync fully, and fails without the server.
            Assert.Throws<ConnectionException>(() => login.Login("ann@test", "pw", true));
            // With no LastSync, the recorded calls are SetAuth, SyncTime and then a full sync,
            // which throws.
            Assert.Equal(new[] { "SetAuth", "SyncTime", "Synchronize(full)" }, sync.Calls);

            // Synced yesterday, same version: an automatic login falls back offline.
            _App.DatabaseSettings.LastSync = DateTime.UtcNow.AddDays(-1);
            _App.DatabaseSettings.LastSyncLocalTime = DateTime.Now.AddDays(-1);
            _App.DatabaseSettings.LastSyncTime = DateTime.UtcNow;
            // The last sync recorded the device's current version "1.0", so no version change
            // forces a sync.
            _App.DatabaseSettings.SwVersionOfLastSync = device.Version;
            sync.Calls.Clear();
            login.Login("ann@test", "pw", true);
            // The differential sync fails, local authentication follows, and no exception escapes.
            Assert.Equal(new[] { "SetAuth", "Synchronize(diff)", "AuthenticateLocal" }, sync.Calls);

            // A manual login never falls back offline.
            Assert.Throws<ConnectionException>(() => login.Login("ann@test", "pw", false));

            // Offline for longer than MAX_OFFLINE_DAYS: refused.
            _App.DatabaseSettings.LastSyncLocalTime = DateTime.Now.AddDays(-4);
            // Four days since the last local sync exceeds the 3-day limit.
            Assert.Throws<ConnectionException>(() => login.Login("ann@test", "pw", true));

            // A new installed version needs a sync first.
            _App.DatabaseSettings.LastSyncLocalTime = DateTime.Now.AddDays(-1);
            // The device now reports 2.0 while the last sync recorded 1.0.
            device.Version = "2.0";
            Assert.Throws<ConnectionException>(() => login.Login("ann@test", "pw", true));
        }

        [Fact]
        public void CleanerRemovesEventObjectsOfDeletedEvents()
        {
            Guid liveEvent = Guid.NewGuid();
            // The live event exists. The orphan object below points at a fresh GUID that has no
            // event row.
            Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_CENTER, ID_EVENT_STATUS) VALUES (?, 1, 2)", liveEvent);
            Guid kept = Guid.NewGuid();
            Guid orphan = Guid.NewGuid();
            Exec("INSERT INTO EVT02_EVENTS_OBJECTS (UI_SYNC, UI_EVENT, CD_NAME) VALUES (?, ?, 'A')", kept, liveEvent);
            Exec("INSERT INTO EVT02_EVENTS_OBJECTS (UI_SYNC, UI_EVENT, CD_NAME) VALUES (?, ?, 'B')", orphan, Guid.NewGuid());

            // After cleaning, only the object whose event still exists should remain.
            new TaltaTor.Core.Cleaner.Cleaner(null).CleanDirtyEventsObject();

            Assert.Equal(new[] { kept }, _App.Db.QueryGuidArray("SELECT UI_SYNC FROM EVT02_EVENTS_OBJECTS"));
        }

        [Fact]
        public void CategoryFilterSqlSelectsTheProductsOfTheCategory()
        {
            Guid cat = Guid.NewGuid(), inCat = Guid.NewGuid(), outCat = Guid.NewGuid();
            // The category code contains an apostrophe, which the filter must escape by doubling
            // it.
            Exec("INSERT INTO CAT_CATEGORIES (UI_SYNC, ID_CENTER, CD_CATEGORY) VALUES (?, 3, ?)", cat, "O'NEIL");
            Exec("INSERT INTO CAT_PRODUCTS (UI_SYNC, UI_PRODUCT, UI_CATEGORY) VALUES (?, ?, ?)", Guid.NewGuid(), inCat, cat);
            // Two product revisions are created, and only inCat is linked to the category through
            // CAT_PRODUCTS.
            foreach (Guid p in new[] { inCat, outCat })
                Exec("INSERT INTO ARC06_PRODUCTS_REVISIONS (UI_SYNC, UI_PRODUCT) VALUES (?, ?)", Guid.NewGuid(), p);
            var group = new CategoryFilterGroup
            {
                CategoryFilters = new List<CategoryFilter>
                {
                    new CategoryFilter { Type = "cat", Condition = "IN", Categories = new List<ValvaRex.Enums.Model.ModelVariable.CategoryFilter.Category> { new ValvaRex.Enums.Model.ModelVariable.CategoryFilter.Category { Text = "O'NEIL" } } }
                }
            };

            // The result is a condition over the PRODREV alias, so the query below appends it
            // after WHERE.
            string filter = new FilterBuilder(FilterTypes.Product, 11, 3).CreateSqlFilter(new DataContainer(), group);

            Assert.Contains("PRODREV.UI_PRODUCT IN (", filter);
            Assert.Contains("CD_CATEGORY IN ('O''NEIL')", filter);
            Assert.Equal(new[] { inCat }, _App.Db.QueryGuidArray("SELECT PRODREV.UI_PRODUCT FROM ARC06_PRODUCTS_REVISIONS PRODREV WHERE " + filter));
            // A null group yields an empty string rather than a condition.
            Assert.Equal(string.Empty, new FilterBuilder(FilterTypes.Product, 11, 3).CreateSqlFilter(new DataContainer(), null));

            // An unrecognised filter type makes CreateSqlFilter throw InputException.
            group.CategoryFilters[0].Type = "unknown";
            Assert.Throws<InputException>(() => new FilterBuilder(FilterTypes.Product, 11, 3).CreateSqlFilter(new DataContainer(), group));
        }

        [Fact]
        public void ModelsWithControlListRunningTemplatesOfTheCenterWithTheCurrentRevision()
        {
            // Each template's open instance is of its old revision, which has the PRODUCT input;
            // the current revision has none. Template 2 is of another center; template 3's old
            // revision has no minimum version row.
            foreach (var (idModel, idCenter, oldMin) in new[] { (1L, 3L, "1.0"), (2L, 4L, "1.0"), (3L, 3L, null) })
            {
                // Revision ids are derived from the model id: model 1 has old revision 10 and
                // current revision 11, and model 3 has 30 and 31.
                long oldRev = idModel * 10, currRev = oldRev + 1;
                Exec("INSERT INTO WFL01_MODELS (UI_SYNC, ID_MODEL, ID_CENTER, ID_CURRENT_REVISION, IS_ENABLED) VALUES (?, ?, ?, ?, 1)", Guid.NewGuid(), idModel, idCenter, currRev);
                Exec("INSERT INTO WFL02_MODELS_REVISIONS (UI_SYNC, ID_MODEL, ID_MODEL_REV, NR_REVISION) VALUES (?, ?, ?, 1), (?, ?, ?, 2)", Guid.NewGuid(), idModel, oldRev, Guid.NewGuid(), idModel, currRev);
                Exec("INSERT INTO WFL04_MODELS_VARIABLES (UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, CD_INPUT_TYPE) VALUES (?, ?, 1, 1, 'PRODUCT')", Guid.NewGuid(), oldRev);
                Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS) VALUES (?, ?, ?, 'OPEN')", Guid.NewGuid(), Guid.NewGuid(), oldRev);
                // Every current revision requires version 2.0. Old revisions require 1.0, except
                // template 3's, which has no row.
                Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV, TX_MIN_VERSION) VALUES (?, ?, '2.0')", Guid.NewGuid(), currRev);
                if (oldMin != null)
                    Exec("INSERT INTO WFL15_REVISION_MIN_VERSION (UI_SYNC, ID_MODEL_REV, TX_MIN_VERSION) VALUES (?, ?, ?)", Guid.NewGuid(), oldRev, oldMin);
            }

            // Results are sorted by model id so the comparison below has a fixed order.
            var models = ModelInfo.GetWorkflowModelsWithControl("PRODUCT", 3, 11, "EXT").OrderBy(m => m.IdModel).ToList();

            // Model 2 is left out because it belongs to center 4. Models 1 and 3 come back with
            // their current revision (11 and 31), revision number 2 and minimum version 2.0.
            Assert.Equal(new[] { (1L, 11L, 2, "2.0"), (3L, 31L, 2, "2.0") }, models.Select(m => (m.IdModel, m.IdModelRev, m.NrRevision, m.TxMinVersion)));
        }

        [Fact]
        public async Task InstanceCopierFillsAProductFromAnAppointmentObjectWithoutProductOrBarcodeKey()
        {
            CoreTestHost.SignIn(11, 3);
            // Model 1 of center 3 has only revision 10, whose step 1 holds a PRODUCT variable
            // named P.
            Exec("INSERT INTO WFL01_MODELS (UI_SYNC, ID_MODEL, ID_CENTER, ID_CURRENT_REVISION, IS_ENABLED) VALUES (?, 1, 3, 10, 1)", Guid.NewGuid());
            Exec("INSERT INTO WFL02_MODELS_REVISIONS (UI_SYNC, ID_MODEL, ID_MODEL_REV, NR_REVISION) VALUES (?, 1, 10, 1)", Guid.NewGuid());
            Exec("INSERT INTO WFL04_MODELS_VARIABLES (UI_SYNC, ID_MODEL_REV, ID_STEP, ID_VARIABLE, CD_NAME, CD_INPUT_TYPE) VALUES (?, 10, 1, 1, 'P', 'PRODUCT')", Guid.NewGuid());
            Guid original = Guid.NewGuid(), uiEvent = Guid.NewGuid();
            Exec("INSERT INTO WFL11_INSTANCES (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, CD_STATUS) VALUES (?, ?, 10, 'CLOSED')", original, Guid.NewGuid());
            // The copy writes only variables of steps the original went through.
            Exec("INSERT INTO WFL12_INSTANCES_STEPS (UI_INSTANCE, UI_SYNC, ID_MODEL_REV, ID_STEP) VALUES (?, ?, 10, 1)", original, Guid.NewGuid());
            // Status 2 is DONE. The event starts at status 1, and the assert below expects 2 after
            // the copy.
            Exec("INSERT INTO TYPE_EVENT_STATUS (UI_SYNC, ID_EVENT_STATUS, CD_STATUS_CODE) VALUES (?, 2, 'DONE')", Guid.NewGuid());
            Exec("INSERT INTO EVT01_EVENTS (UI_SYNC, ID_CENTER, ID_EVENT_STATUS) VALUES (?, 3, 1)", uiEvent);
            // The appointment's object for the product variable carries only a quantity.
            Exec("INSERT INTO EVT02_EVENTS_OBJECTS (UI_SYNC, UI_EVENT, CD_NAME, ID_STEP, CD_VAR_KEY, CD_VALUE_TYPE, FL_VALUE) VALUES (?, ?, 'P', 1, 'QTY', 'FL', 4)", Guid.NewGuid(), uiEvent);

            // SetAgendaEvent returns the copier, so Copy runs with the appointment attached.
            await new InstanceCopier(original, 11, _App.FileManager, _App.Device).SetAgendaEvent(Event.GetEventByUiSync(uiEvent)).Copy();

            // The event is reloaded to read the instance id written by the copy.
            Guid copy = Event.GetEventByUiSync(uiEvent).UiInstance;
            Assert.NotEqual(Guid.Empty, copy);
            Assert.Equal(2, _App.Db.QueryValue<int>("SELECT ID_EVENT_STATUS FROM EVT01_EVENTS", 0));
            string vars = "SELECT {0} FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = " + copy.Q() + " AND CD_VAR_KEY = '{1}'";
            // The BARCODE variable row exists but its text value is null, because the appointment
            // object carries no barcode key.
            Assert.Equal(DBNull.Value, _App.Db.QueryRow(string.Format(vars, "TX_VALUE", "BARCODE"))["TX_VALUE"]);
            // The QTY value 4 comes over from the appointment's object.
            Assert.Equal(4.0, _App.Db.QueryValue<double>(string.Format(vars, "FL_VALUE", "QTY")));
        }

        /// <summary>
        /// FormatSql fills the placeholders in order into a literal SQL string, which QueryExec
        /// then runs.
        /// </summary>
        private void Exec(string sql, params object[] args) => _App.Db.QueryExec(QueryFormatUtility.FormatSql(sql, args));
    }

    /// <summary>
    /// Records what the login asks of the synchronizer; every server call fails with Failure.
    /// </summary>
    public sealed class FakeSynchronizer : ISynchronizer
    {
        /// <summary>
        /// Must be set before any server call, because throwing a null exception raises
        /// NullReferenceException.
        /// </summary>
        public Exception Failure;
        /// <summary>
        /// SetAuth, SyncTime, Synchronize and AuthenticateLocal append to this list in call order.
        /// GetServerTime throws without recording anything.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
#pragma warning disable CS0067
        /// <summary>
        /// The interface requires these events but the fake never raises them, hence the suppressed
        /// unused-event warning.
        /// </summary>
        public event SynchronizerDelegates.OnFinishHandler Finish;
        public event SynchronizerDelegates.RequestPasswordEventHandler RequestPassword;
        public event SynchronizerDelegates.OnStartHandler Start;
        public event SynchronizerDelegates.StatusChangedEventHandler StatusChanged;
        public event SynchronizerDelegates.WrongVersionMessageReceivedEventHandler WrongVersionMessageReceived;
#pragma warning restore CS0067
        public string CurrentAction => "";
        public bool IsWorking => false;
        public Exception LastException => null;
        public void AuthenticateLocal(string sUser, string sPass) => Calls.Add("AuthenticateLocal");
        public DateTime GetServerTime() => throw Failure;
        /// <summary>
        /// Always reports the server as unreachable.
        /// </summary>
        public bool Ping() => false;
        /// <summary>
        /// All Synchronize overloads forward to the four-argument one. It records "full" or "diff"
        /// and then throws Failure, even when suppressExceptions is true.
        /// </summary>
        public void Synchronize(bool isFullSync) => Synchronize(isFullSync, null, false, false);
        public void Synchronize(bool isFullSync, bool suppressExceptions) => Synchronize(isFullSync, null, suppressExceptions, false);
        public void Synchronize(bool isFullSync, IProgress<string> progress) => Synchronize(isFullSync, progress, false, false);
        public void Synchronize(bool isFullSync, IProgress<string> progress, bool suppressExceptions, bool fromLoginForm)
        {
            Calls.Add(isFullSync ? "Synchronize(full)" : "Synchronize(diff)");
            throw Failure;
        }
        public void SyncTime()
        {
            Calls.Add("SyncTime");
        }
        public void Abort() { }
        public void SetAuth(string userName, string password) => Calls.Add("SetAuth");
        /// <summary>
        /// Every object is reported as synchronized.
        /// </summary>
        public bool IsObjectSyncronized(BObject objectToCheck) => true;
    }
}
