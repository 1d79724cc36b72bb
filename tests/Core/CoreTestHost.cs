/*
 * Builds a headless test environment for the core. TestDb maps AbstractDb onto a SQLite file,
 * small stub classes supply configuration, device, logging and translation, and TestApp wires them
 * into an Application. CoreTestHost.Start creates a uniquely named database file in the temp
 * directory, runs the schema script on it and installs the TestApp as App.Instance. SignIn then
 * seeds a user, a center and a payment profile and sets the authenticated user. Stop disconnects,
 * clears App.Instance and deletes the database and key files. Start must run before SignIn,
 * because SignIn works on App.Instance.Db, and each Start should be paired with one Stop.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base;
using TaltaTor.Core.Connection;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Data;
using TaltaTor.Core.Gps;
using TaltaTor.Core.Logging;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Timers;

namespace ValvaRex.Tests.Core
{
    /// <summary>
    /// The core's database over a real SQLite file (Microsoft.Data.Sqlite, which has no data
    /// adapter, so tables are read through AbstractDb's reader path), with the app's parameters.
    /// </summary>
    public sealed class TestDb : AbstractDb
    {
        /// <summary>
        /// Only records the path. CreateDatabase creates the file and Connect opens it, which Start
        /// does in that order.
        /// </summary>
        public TestDb(string path)
        {
            _databaseFilePath = path;
        }

        /// <summary>
        /// Checks only that the file exists, not that it holds a valid schema.
        /// </summary>
        public override bool ExistsDatabase => File.Exists(_databaseFilePath);
        /// <summary>
        /// Reports the file length in bytes, narrowed to int.
        /// </summary>
        public override int DatabaseFileSize => (int)new FileInfo(_databaseFilePath).Length;
        /// <summary>
        /// Encryption is reported as unsupported and absent, so the password overload of
        /// CreateConnection below ignores its password.
        /// </summary>
        public override bool SupportsEncryption => false;
        protected override bool IsDatabaseEncrypted() => false;
        /// <summary>
        /// Pooling=False means closing the connection releases the file instead of keeping it open
        /// in a pool. Stop deletes the file right after Disconnect.
        /// </summary>
        protected override DbConnection CreateConnection(string connectionString) => new SqliteConnection(connectionString + ";Pooling=False");
        protected override DbConnection CreateConnection(string connectionString, string Password) => CreateConnection(connectionString);
        /// <summary>
        /// Creates or truncates a zero-length file and closes the handle at once. SQLite opens a
        /// zero-length file as an empty database.
        /// </summary>
        public override void CreateDatabase() { using (File.Create(_databaseFilePath)) { } }
        public override void DeleteDatabase() => File.Delete(_databaseFilePath);
        /// <summary>
        /// Commands bind to whatever connection Connection currently holds, so Connect must have
        /// run first.
        /// </summary>
        public override DbCommand CreateCommand(string cmdText) => new SqliteCommand(cmdText, (SqliteConnection)Connection);
        protected override DbDataAdapter CreateDbDataAdapter(string sql, DbConnection cn) => null;
        protected override DbParameter CreateParameter(string parameterName, DbType parameterType, int parameterSize, string sourceColumn) =>
            new Mono.Data.Sqlite.SqliteParameter(parameterName, parameterType, parameterSize, sourceColumn);
        /// <summary>
        /// The type filter keeps only tables, leaving out indexes, views and triggers listed in
        /// sqlite_master.
        /// </summary>
        protected override string[] GetTablesList() => QueryStringArray("SELECT name FROM sqlite_master WHERE type='table'");
        /// <summary>
        /// VACUUM rebuilds the file to reclaim free pages and runs on the open connection.
        /// </summary>
        public override void Compact() => QueryExec("VACUUM");
    }

    /// <summary>
    /// Fixed configuration that points every URL at localhost and storage at the temp directory.
    /// Only MaxOfflineDays can be varied, through the public MaxOfflineDaysValue field, which the
    /// login test sets to 3.
    /// </summary>
    public sealed class TestConfig : IConfig
    {
        public int MaxOfflineDaysValue = 100;
        public void LoadConfig() { }
        public string ServerIpPub => "localhost";
        public string WebServiceUrl => "http://localhost/sync";
        public string DownloadUrl => "http://localhost/download";
        public string WebApiBaseUrl => "http://localhost/api";
        public int SyncRequestTimeoutSeconds => 5;
        public string DatabaseDirectory => Path.GetTempPath();
        public string FullSyncTempDirectory => Path.GetTempPath();
        public string LoggerType => "NULL";
        public int SyncLogLevel => 0;
        public int ConnLogLevel => 0;
        public int PdaLogLevel => 0;
        public int MaxOfflineDays => MaxOfflineDaysValue;
    }

    /// <summary>
    /// Version is a public field, so a test can simulate a newly installed build;
    /// GetInstalledVersion returns it.
    /// </summary>
    public sealed class TestDevice : IDevice
    {
        public string Version = "1.0";
        public string GetCurrentDirectory() => Path.GetTempPath();
        public string GetInstalledVersion() => Version;
        public string GetCompactDeviceId() => "TESTDEVICE";
        public string GetDeviceId() => "TEST-DEVICE-ID";
        public double GetDeviceDateTimeNow() => Environment.TickCount64;
        public string GetLocalTimeZoneInfoId() => TimeZoneInfo.Local.Id;
        public string ProductName => "Test";
    }

    /// <summary>
    /// Discards every message at every level.
    /// </summary>
    public sealed class NullSerilog : ISerilogLogger
    {
        public void Advanced(string messageTemplate) { }
        public void Information(string messageTemplate) { }
        public void Warning(string messageTemplate) { }
        public void Error(string messageTemplate) { }
    }

    /// <summary>
    /// Returns the text untranslated, so messages stay in their source form in tests.
    /// </summary>
    public sealed class PassThroughLang : ILangManager
    {
        public string LanguageName => "";
        public string GetTranslation(string stdText) => stdText;
        /// <summary>
        /// string.Format throws FormatException if stdText refers to a placeholder index beyond the
        /// supplied args.
        /// </summary>
        public string GetTranslation(string stdText, params object[] args) => string.Format(stdText, args);
    }

    /// <summary>
    /// A headless Application: the core's services are set directly instead of through
    /// Initialize(), which needs a UI thread.
    /// </summary>
    public sealed class TestApp : Application
    {
        /// <summary>
        /// Services are assigned directly. Initialize_Db later returns this same TestDb instance,
        /// so both paths share one database object and its connection.
        /// </summary>
        public TestApp(TestDb db)
        {
            Db = db;
            Logger = new NullLogger();
            Config = new TestConfig();
            Device = new TestDevice();
            SerilogLogger = new NullSerilog();
            Lang = new PassThroughLang();
        }

        /// <summary>
        /// Lets a test swap in a synchronizer, such as FakeSynchronizer, after construction.
        /// </summary>
        public void SetSynchronizer(ISynchronizer synchronizer) => Synchronizer = synchronizer;

        /// <summary>
        /// The factory overrides return fresh stubs, or null for connections, GPS, web API client,
        /// custom settings and timers. Initialize_Db is the exception and returns the database
        /// given to the constructor.
        /// </summary>
        protected override IConfig Initialize_Config() => new TestConfig();
        protected override ValvaRex.Core.Base.StoreConfig Initialize_StoreConfig() => new ValvaRex.Core.Base.StoreConfig(ValvaRex.Enums.Model.TStore.ANDROID, "1.0", 1);
        protected override ILogger Initialize_Logger() => new NullLogger();
        protected override IDb Initialize_Db() => Db;
        protected override IDevice Initialize_Device() => new TestDevice();
        protected override IBarcodeReader Initialize_Scanner() => new DummyBarcodeScanner();
        protected override IConnectionManager Initialize_Connections() => null;
        protected override ITDoxGps InitializeGps() => null;
        protected override ValvaRex.Core.WebApiClient.IWebApiClient Initialize_WebApiClient() => null;
        protected override IApplicationCustomSettingsProvider Initialize_CustomSettingsProvider() => null;
        protected override ITimerManager Initialize_TimerManager() => null;
        /// <summary>
        /// Opens a second, separate SQLite.Net connection on the same file path as TestDb.
        /// </summary>
        public override SQLite.Net.SQLiteConnection InitializeSQLiteConnection() => new SQLite.Net.SQLiteConnection(Db.DatabaseFilePath);
        public override bool IsFirstBoot => false;
        /// <summary>
        /// Overridden as a settable auto-property so the constructor can assign NullSerilog.
        /// </summary>
        public override ISerilogLogger SerilogLogger { get; set; }
    }

    /// <summary>
    /// Creates a fresh database file from the shipped schema and makes a TestApp the current
    /// application.
    /// </summary>
    public static class CoreTestHost
    {
        public static TestApp Start()
        {
            // A new GUID in "N" form (32 hex digits, no dashes) makes each file name unique, so
            // one run never sees another run's data.
            string path = Path.Combine(Path.GetTempPath(), "core-test-" + Guid.NewGuid().ToString("N") + ".sd3");
            TestDb db = new TestDb(path);
            db.CreateDatabase();
            // Connect must follow CreateDatabase, because the schema script below runs on the open
            // connection.
            db.Connect();
            // The whole schema file goes to the database as a single QueryExec call. It is read
            // from a Schema folder beside the test assembly.
            db.QueryExec(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema", "schema.sql")));
            // The SimpleCrypto replacement keeps its installation secret beside the database.
            SimpleCrypto.PBKDF2.SecretFilePath = path + ".key";
            App.Instance = null;
            TestApp app = new TestApp(db);
            App.Instance = app;
            // DbSettings is created last, over the database that is already connected and has its
            // schema.
            app.DatabaseSettings = new DbSettings(db);
            return app;
        }

        /// <summary>
        /// Signs in a user of one center, as AuthenticationManager would after a login.
        /// </summary>
        public static void SignIn(long idUs, long idCenter)
        {
            // Start must have run first, because this uses the current App.Instance database.
            IDb db = App.Instance.Db;
            // Each row gets a new UI_SYNC GUID. The email is derived from the id, so idUs 11 gives
            // user11@test, which GetUserFromMail then uses to load the user back.
            db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO ADM01_USERS (ID_US, TX_EMAIL, ID_LANGUAGE, IS_ENABLED, UI_SYNC) VALUES (?, ?, 1, 1, ?)", idUs, "user" + idUs + "@test", Guid.NewGuid()));
            db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO ARC02_CENTERS (ID_CENTER, DS_CENTER_DESCRIPTION, IS_ENABLED, UI_SYNC) VALUES (?, 'Center', 1, ?)", idCenter, Guid.NewGuid()));
            // The payment profile always uses id 1 and code DEFAULT, whatever the arguments.
            db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO TYPE_PAYMENT_PROFILE (ID_PAYMENT_PROFILE, CD_PAYMENT_PROFILE_CODE, NR_ORDER, UI_SYNC) VALUES (1, 'DEFAULT', 1, ?)", Guid.NewGuid()));
            var user = new TaltaTor.Core.Authentication.User();
            user.CurrentUser = TaltaTor.Core.Business.User.GetUserFromMail("user" + idUs + "@test");
            // Only IdCenter is set on the center info.
            user.CurrentCenter = new TaltaTor.Core.Business.CenterInfo { IdCenter = idCenter };
            App.Instance.AuthenticatedUser = user;
        }

        public static void Stop(TestApp app)
        {
            // The path is read before disconnecting, and the database is closed before its file is
            // deleted.
            string path = app.Db.DatabaseFilePath;
            app.Db.Disconnect();
            App.Instance = null;
            File.Delete(path);
            // The key file sits at the database path plus ".key", as set in Start.
            File.Delete(path + ".key");
        }
    }
}
