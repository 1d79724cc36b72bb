/*
 * Runs the device core against a server that ServerApp builds in this process and serves over HTTP
 * on loopback, covering first login, two-way sync, clean-ups driven by the server, the web API and
 * how faults reach the device. Each test calls Start, which boots the server on a port the OS
 * picks and then builds a DeviceApp aimed at the URL the server actually bound. DeviceConfig,
 * LoopbackConnection and DeviceApp supply the services the device side needs. DeviceApp registers
 * itself in App.Instance, and Dispose clears it again. Tests read and change server rows through
 * ServerDb while holding its Gate lock.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Connection;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Data;
using TaltaTor.Core.Gps;
using TaltaTor.Core.Logging;
using TaltaTor.Core.Managers;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Timers;
using ValvaRex.Core.WebApiClient;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;
using ValvaRex.Enums.CommonTypes;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.WebApi;
using ValvaRex.Server;
using ValvaRex.Tests.Core;
using ValvaRex.Workflows.Serializators;
using Xunit;

namespace ValvaRex.Tests.Server
{
    /// <summary>
    /// The device core (LoginManager, Synchronizer) against the server stand-in started in this
    /// process on a free port of 127.0.0.1, with its data in a temporary folder.
    /// </summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own folder. The
        /// server and device subfolders both sit inside it, and Dispose deletes the whole tree.
        /// </summary>
        private readonly string _Dir = Path.Combine(Path.GetTempPath(), "server-test-" + Guid.NewGuid().ToString("N"));
        private WebApplication _Server;
        private DeviceApp _Device;

        private void Start()
        {
            // Port 0 lets the OS choose a free port. The real address is only known from
            // _Server.Urls after startup, which is why the device is built after StartAsync.
            _Server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0", "--DataDirectory", Path.Combine(_Dir, "server") });
            // The tests are synchronous, so startup is awaited by blocking until the server is
            // listening.
            _Server.StartAsync().GetAwaiter().GetResult();
            _Device = new DeviceApp(_Server.Urls.First(), Path.Combine(_Dir, "device"));
        }

        /// <summary>
        /// ServerDb is resolved from the running server's service container on each use, so the
        /// tests work on the same instance the server does.
        /// </summary>
        private ServerDb ServerData => _Server.Services.GetRequiredService<ServerDb>();

        /// <summary>
        /// Each call builds a fresh LoginManager from the services DeviceApp currently holds, so
        /// the device must exist first, which means Start must already have run.
        /// </summary>
        private void Login(string user, string password) =>
            new LoginManager(_Device.Db, _Device.Synchronizer, _Device.DatabaseSettings, _Device.Device, _Device.Config, _Device.Lang, null).Login(user, password, false);

        /// <summary>
        /// The device database is disconnected and the server is stopped before the folder is
        /// deleted, because the files of both live under _Dir. App.Instance is reset so that a
        /// later test does not see this device.
        /// </summary>
        public void Dispose()
        {
            _Device?.Db.Disconnect();
            App.Instance = null;
            _Server?.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void FirstLoginDownloadsTheUsersCentersAndModels()
        {
            Start();
            Login("anna@acme.test", "anna-pw");

            // A successful first login leaves the local database marked as initialized.
            Assert.True(_Device.DatabaseSettings.IsDbInitialized);
            Assert.Equal("anna@acme.test", _Device.AuthenticatedUser.CurrentUser.TxEmail);
            // Only center 1 must reach the device for this user.
            Assert.Equal(new long[] { 1 }, CenterInfo.GetAuthorizedCentersInfo_byRoles(1).Select(c => c.IdCenter));
            // The titles are compared in the order the query returns them.
            Assert.Equal(new[] { "Site inspection", "Meter reading" }, ModelInfo.GetWorkflowModelsByNameOrType("", 1, 1, "OP").Select(m => m.DsTitle));
            // The other center's model and every password hash stay on the server.
            Assert.Equal(2L, _Device.Db.QueryValue<long>("SELECT COUNT(*) FROM WFL01_MODELS"));
            Assert.Equal(0L, _Device.Db.QueryValue<long>("SELECT COUNT(*) FROM ADM01_USERS WHERE TX_PASSWORD IS NOT NULL"));
            Assert.Equal(17L, _Device.Db.QueryValue<long>("SELECT COUNT(*) FROM WFL04_MODELS_VARIABLES"));
        }

        [Fact]
        public void ChangesTravelBothWaysOnTheNextSync()
        {
            Start();
            Login("anna@acme.test", "anna-pw");
            // The center picked after login, as the app's center selection does.
            Guid uiInstance = NewInstance("Door; broken");
            // A change to the local user row, made after login, which the next sync must push.
            TaltaTor.Core.Business.User me = TaltaTor.Core.Business.User.GetUser(1);
            me.TxPhone = "+39 333 1234567";
            me.UpdateDb();

            // The first sync sends both the new instance and the changed user.
            _Device.Synchronizer.Synchronize(false);
            // The server handles requests through the same ServerDb, so every read and write here
            // takes its Gate lock.
            lock (ServerData.Gate)
            {
                Assert.Equal("Door; broken", ServerData.Select("SELECT TX_VALUE FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = @i", "@i", uiInstance).Rows[0][0]);
                Assert.Equal("+39 333 1234567", ServerData.Select("SELECT TX_PHONE FROM ADM01_USERS WHERE ID_US = 1").Rows[0][0]);
                // DT_UPDATE is set to now together with the new name. The second sync is expected
                // to bring that name down to the device.
                ServerData.Exec("UPDATE ARC04_ENTITIES_REVISIONS SET DS_BUSINESS_NAME = 'Bianchi Bakery & Co', DT_UPDATE = @d WHERE CD_ERP_CODE = 'C001'", "@d", DateTime.UtcNow);
            }
            // What the device sent comes back stamped as synchronized; the user's password still holds
            // for the next syncs.
            Assert.Equal(0, Instance.GetNumberOfInstancesNotSynched());

            // The second sync pulls the change the server made.
            _Device.Synchronizer.Synchronize(false);
            Assert.Equal("Bianchi Bakery & Co", _Device.Db.QueryValue<string>("SELECT DS_BUSINESS_NAME FROM ARC04_ENTITIES_REVISIONS WHERE CD_ERP_CODE = 'C001'"));

            // A deletion made on the device must also remove the instance on the server after the
            // next sync.
            Instance.DeleteFromDb(uiInstance);
            _Device.Synchronizer.Synchronize(false);
            lock (ServerData.Gate)
                Assert.Equal(0, ServerData.Select("SELECT 1 FROM WFL11_INSTANCES WHERE UI_INSTANCE = @i", "@i", uiInstance).Rows.Count);
        }

        [Fact]
        public void AListDisabledOnTheServerIsCleanedAfterTheNextSync()
        {
            Start();
            Login("anna@acme.test", "anna-pw");
            // The list is disabled on the server with a fresh DT_UPDATE.
            lock (ServerData.Gate)
                ServerData.Exec("UPDATE ARC07_USERS_LISTS SET IS_ENABLED = 0, DT_UPDATE = @d WHERE CD_CODE = 'VEHICLES'", "@d", DateTime.UtcNow);

            _Device.Synchronizer.Synchronize(false);
            // The disabled list and all of its values must be gone from the device after the sync.
            Assert.Equal(0L, _Device.Db.QueryValue<long>("SELECT COUNT(*) FROM ARC07_USERS_LISTS"));
            Assert.Equal(0L, _Device.Db.QueryValue<long>("SELECT COUNT(*) FROM ARC09_USERS_LIST_VALUES"));
        }

        [Fact]
        public void AnEventSpanningTheVisibleDaysIsKeptAfterTheNextSync()
        {
            Start();
            Login("anna@acme.test", "anna-pw");
            // The event now starts 30 days ago and ends 30 days from now, so it covers the whole
            // visible range while starting outside it, and it must still be kept.
            lock (ServerData.Gate)
                ServerData.Exec("UPDATE EVT01_EVENTS SET EVENT_START = @s, EVENT_END = @e, DT_UPDATE = @d WHERE NOTE = 'Inspection at Bianchi Bakery'",
                    "@s", DateTime.UtcNow.AddDays(-30), "@e", DateTime.UtcNow.AddDays(30), "@d", DateTime.UtcNow);

            _Device.Synchronizer.Synchronize(false);
            Assert.Equal(1L, _Device.Db.QueryValue<long>("SELECT COUNT(*) FROM EVT01_EVENTS WHERE NOTE = 'Inspection at Bianchi Bakery'"));
        }

        /// <summary>
        /// An instance of the first model filled on the device, in the center picked after login
        /// (as the app's center selection does).
        /// </summary>
        private Guid NewInstance(string notes)
        {
            // Replaces the device's authenticated user before any rows are written.
            _Device.AuthenticatedUser = new TaltaTor.Core.Authentication.AuthenticationManager().Authenticate(1, 1);
            Guid uiInstance = Guid.NewGuid();
            // The instance and its variable share uiInstance and IdModelRev, which is how the
            // variable row belongs to this instance.
            new Instance { UiInstance = uiInstance, IdModelRev = 100, CdStatus = "OPEN", IdUsOperator = 1, IsEnabled = true, DtBegin = DateTime.Now }.InsertIntoDb();
            // The text variable NOTES holds the note, which the sync test later reads back from
            // WFL14_INSTANCES_VARIABLES on the server.
            new InstanceVariable { UiInstance = uiInstance, IdModelRev = 100, IdStep = 1001, IdVariable = 1, PrIndex = 1, CdName = "NOTES", CdVarKey = "NOTES", CdValueType = "TX", TxValue = notes }.InsertIntoDb();
            return uiInstance;
        }

        [Fact]
        public void WebApiServesFilesPositionsAndInstancePdf()
        {
            Start();
            Login("anna@acme.test", "anna-pw");
            Guid uiInstance = NewInstance("Gate (left) blocked");
            // The instance is only known to the server after this sync, so the PDF request further
            // down depends on it.
            _Device.Synchronizer.Synchronize(false);
            IWebApiClient api = _Device.WebApiClient;

            // Single makes the test fail unless center 1 has exactly one shared file.
            SharedFileMap map = api.ListBlobs(Tuple.Create(1L, IAdditionalDataEntityType.Center)).Single();
            Assert.Equal("welcome.txt", map.Name);
            // The blob is fetched by the UiMap that the listing returned, and its bytes are
            // decoded as UTF-8.
            Assert.StartsWith("Welcome", Encoding.UTF8.GetString(api.GetBlob(Tuple.Create(map.UiMap, IAdditionalDataEntityType.Center)).ContentStream));
            Assert.Contains("<Entry name=\"Phone\">", api.GetXmlAttachment(Tuple.Create(1L, IAdditionalDataEntityType.Center)).XmlData);
            // The server sends the position back with its own UpdateDate filled in, which the next
            // assertion checks.
            SharedUserPosition position = api.SendGpsCoords(Tuple.Create(1L, new SharedUserPosition { Email = "anna@acme.test", Latitude = 45.46, Longitude = 9.19, Timestamp = DateTime.UtcNow }));
            Assert.Equal(45.46, position.Latitude);
            Assert.NotEqual(default(DateTime), position.UpdateDate);
            Assert.NotEmpty(api.GetPdf(uiInstance, 1).ContentStream);
            // Logout is sent with JSON as both content types and must report success.
            Assert.True(api.Logout(WebApiContentTypes.ApplicationJson, WebApiContentTypes.ApplicationJson));
        }

        [Fact]
        public void FaultsReachTheDeviceAsWsException()
        {
            Start();
            // A wrong password must arrive as a WsException whose message is the fault name.
            WsException ex = Assert.Throws<WsException>(() => Login("anna@acme.test", "guess"));
            Assert.Equal("WrongPassword", ex.Message);
            // A failed login must leave the database uninitialized.
            Assert.False(_Device.DatabaseSettings.IsDbInitialized);
        }
    }

    public sealed class DeviceConfig : IConfig
    {
        private readonly string _Server;
        private readonly string _Dir;

        public DeviceConfig(string server, string dir)
        {
            _Server = server;
            _Dir = dir;
        }

        public void LoadConfig() { }
        public string ServerIpPub => _Server;
        public string WebServiceUrl => _Server + "/Sync";
        public string DownloadUrl => _Server + "/Download";
        public string WebApiBaseUrl => _Server + "/api";
        public int SyncRequestTimeoutSeconds => 30;
        public string DatabaseDirectory => _Dir;
        public string FullSyncTempDirectory => _Dir;
        public string LoggerType => "NULL";
        public int SyncLogLevel => 0;
        public int ConnLogLevel => 0;
        public int PdaLogLevel => 0;
        public int MaxOfflineDays => 100;
    }

    /// <summary>
    /// Always reports a connected, online, WiFi, non-roaming link. One object serves as both the
    /// connection and its manager, and the explicit Connect returns the object itself.
    /// </summary>
    public sealed class LoopbackConnection : IConnection, IConnectionManager
    {
        public string Name => "loopback";
        public bool IsConnected => true;
        public bool UsesGprs => false;
        public void Connect() { }
        public IConnection CurrentConnection => this;
        public bool IsOnline => true;
        public bool IsWiFiConnected => true;
        public bool IsRoaming => false;
        IConnection IConnectionManager.Connect() => this;
        public void Disconnect() { }
        public string GetIpAddress() => "127.0.0.1";
    }

    /// <summary>
    /// A headless device: an empty database file, as before the first login, and the services the
    /// synchronizer uses.
    /// </summary>
    public sealed class DeviceApp : Application
    {
        /// <summary>
        /// The folder is created before the key path and the database file that go inside it. The
        /// database is created and connected before it is stored in Db, because
        /// InitializeSQLiteConnection opens a second connection on Db.DatabaseFilePath.
        /// App.Instance is set before DbSettings and Synchronizer are built.
        /// </summary>
        public DeviceApp(string server, string dir)
        {
            Directory.CreateDirectory(dir);
            SimpleCrypto.PBKDF2.SecretFilePath = Path.Combine(dir, "key");
            TestDb db = new TestDb(Path.Combine(dir, "db.sd3"));
            db.CreateDatabase();
            db.Connect();
            Db = db;
            Config = new DeviceConfig(server, dir);
            Device = new TestDevice();
            Logger = new NullLogger();
            SerilogLogger = new NullSerilog();
            Lang = new PassThroughLang();
            StoreConfig = Initialize_StoreConfig();
            ConnectionManager = new LoopbackConnection();
            App.Instance = this;
            DatabaseSettings = new DbSettings(db);
            SQLiteConnection = InitializeSQLiteConnection();
            Synchronizer = new Synchronizer(db);
        }

        /// <summary>
        /// Config and Db hand back the objects the constructor already built, while Device, Logger
        /// and Connections make new ones. GPS and the timer manager are null.
        /// </summary>
        protected override IConfig Initialize_Config() => Config;
        protected override ValvaRex.Core.Base.StoreConfig Initialize_StoreConfig() => new ValvaRex.Core.Base.StoreConfig(ValvaRex.Enums.Model.TStore.ANDROID, "1.0", 8);
        protected override ILogger Initialize_Logger() => new NullLogger();
        protected override IDb Initialize_Db() => Db;
        protected override IDevice Initialize_Device() => new TestDevice();
        protected override IBarcodeReader Initialize_Scanner() => new DummyBarcodeScanner();
        protected override IConnectionManager Initialize_Connections() => new LoopbackConnection();
        protected override ITDoxGps InitializeGps() => null;
        protected override ValvaRex.Core.WebApiClient.IWebApiClient Initialize_WebApiClient() =>
            new WebApiClient(Config.WebApiBaseUrl, "Authentication/Login", "Authentication/Logout");
        protected override IApplicationCustomSettingsProvider Initialize_CustomSettingsProvider() => new ApplicationCustomSettingsProvider(new SerializatorFactory(), Logger);
        protected override ITimerManager Initialize_TimerManager() => null;
        public override SQLite.Net.SQLiteConnection InitializeSQLiteConnection() => new SQLite.Net.SQLiteConnection(Db.DatabaseFilePath);
        /// <summary>
        /// Always false, so the device is never treated as booting for the first time.
        /// </summary>
        public override bool IsFirstBoot => false;
        public override ISerilogLogger SerilogLogger { get; set; }
    }
}
