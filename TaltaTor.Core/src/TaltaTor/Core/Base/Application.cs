/*
 * Serves as the abstract root that owns the application's shared services and builds them, either
 * lazily on first property read or in one ordered pass through Initialize. Subclasses supply the
 * platform parts through the abstract Initialize_* methods, while the virtual ones give default
 * implementations that may be overridden. Initialize runs OnInit and Configure, creates the
 * database on a worker thread, then the logger, and then builds the mapper, the synchronizer and a
 * chain of device, connection, settings, scanner, scheduler, GPS and language objects in three
 * parallel tasks before raising InitializationDone. Services without a lazy getter stay null until
 * Initialize assigns them, and Unload releases the scanner and disconnects the database.
 */
using TaltaTor.Core.Authentication;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Cleaner;
using TaltaTor.Core.Connection;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Data;
using TaltaTor.Core.File;
using TaltaTor.Core.Gps;
using TaltaTor.Core.Logging;
using TaltaTor.Core.Mapper;
using TaltaTor.Core.Media;
using TaltaTor.Core.Sync;
using TaltaTor.Core.Timers;
using System;
using System.Threading.Tasks;
using TaltaTor.Core.TaskSchedulerProvider;

namespace TaltaTor.Core.Base
{
    public abstract class Application
    {
        #region Member

        /// <summary>
        /// Raised at the end of Initialize once its steps have completed; it is not raised when
        /// initialization fails.
        /// </summary>
        public System.EventHandler InitializationDone;

        private TaltaTor.Core.Business.User _lastUser = null;

        protected IConfig _config = null;
        protected ValvaRex.Core.Base.StoreConfig _storeConfig = null;
        protected ILogger _logger = null;
        protected IDb _db = null;
        protected IDevice _device = null;
        protected ISystemInfo _databaseSettings = null;
        protected ISynchronizer _synchronizer = null;
        protected ILangManager _lang = null;
        protected IBarcodeReader _scanner = null;
        protected IConnectionManager _connectionManager = null;
        protected ITDoxGps _gpsService = null;
        protected ICleaner _cleaner = null;
        protected ValvaRex.Core.WebApiClient.IWebApiClient _webApiClient = null;
        protected IApplicationCustomSettingsProvider _customSettingsProvider = null;
        protected IFileManager _FileManager = null;
        protected IMediaManager _MediaManager = null;
        protected ITimerManager _timerManager = null;
        protected IMapper _Mapper = null;
        protected ITaskSchedulerProvider _TaskSchedulerProvider = null;
        /// <summary>
        /// Backing field for Status; the private setter is reached through SetStatus, and each
        /// write raises StatusChanged even if the text is unchanged.
        /// </summary>
        private string _status; 
        #endregion Member

        #region Delegates
        public delegate void StatusChangedEventHandler();
        #endregion

        #region Events
        public event StatusChangedEventHandler StatusChanged;
        private void OnStatusChanged()
        {
            if (StatusChanged != null)
            { StatusChanged.Invoke(); }
        }
        #endregion

        #region Public Properties

        public TaltaTor.Core.Business.User LastUser
        {
            get { return _lastUser; }
            set
            {
                // Only replacing an existing, different user stores the new user's e-mail as
                // LastUserName; the first assignment, as done by Initialize from the stored name,
                // leaves the database setting as it is.
                if (_lastUser != null && !_lastUser.Equals(value))
                {
                    App.Instance.DatabaseSettings.LastUserName = value.TxEmail;
                }
                _lastUser = value;
            }
        }

        public TaltaTor.Core.Authentication.User AuthenticatedUser { get; set; }
        public String Status
        {
            get
            {
                return _status;
            }
            private set
            {
                _status = value;
                OnStatusChanged();
            }
        }


        /// <summary>
        /// Config, StoreConfig, Logger and the other properties built this way call their
        /// Initialize_* method on first read and cache the result; assigning through the protected
        /// setter replaces the cached instance.
        /// </summary>
        public virtual IConfig Config
        {
            get
            {
                if (_config == null)
                    _config = Initialize_Config();

                return _config;
            }
            protected set { _config = value; }
        }

        public virtual ValvaRex.Core.Base.StoreConfig StoreConfig
        {
            get
            {
                if (_storeConfig == null)
                    _storeConfig = Initialize_StoreConfig();

                return _storeConfig;
            }
            protected set { _storeConfig = value; }
        }

        public virtual ILogger Logger
        {
            get
            {
                if (_logger == null)
                    _logger = Initialize_Logger();

                return _logger;
            }
            protected set { _logger = value; }
        }

        /// <summary>
        /// Db, Device, Synchronizer, Scanner, ConnectionManager, GpsService and
        /// TaskSchedulerProvider have no lazy getter and read null until Initialize assigns them.
        /// </summary>
        public virtual IDb Db
        {
            get { return _db; }
            protected set { _db = value; }
        }

        public virtual IDevice Device
        { 
            get { return _device; }
            protected set { _device = value; }
        }

        public virtual ISystemInfo DatabaseSettings
        {
            get
            {
                return _databaseSettings;
            }
            set
            {
                _databaseSettings = value;
            }
        }
        /// <summary>
        /// Default settings object built over the given database; Initialize passes Db after it has
        /// been created.
        /// </summary>
        protected virtual ISystemInfo Initialize_DbSettings(IDb database)
        {
            return new DbSettings(database);
        }

        public virtual ISynchronizer Synchronizer
        {
            get { return _synchronizer; }
            protected set { _synchronizer = value; }
        }
        protected virtual ISynchronizer Initialize_Synchronizer(IDb database)
        {
            return new Sync.Synchronizer(database);
        }
        public virtual ILangManager Lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
            }
        }
        protected virtual ILangManager Initialize_Lang(IDb database, string languageName)
        {
            return new LangManager(database, languageName);
        }
        /// <summary>
        /// Rebuilds Lang for the language of the authenticated user, or with an empty language name
        /// when no user is current; AuthenticatedUser itself must already be assigned, since its
        /// CurrentUser is read without a check.
        /// </summary>
        public void ReloadLangManager()
        {
            Lang = Initialize_Lang(Db, AuthenticatedUser.CurrentUser == null ? String.Empty : TypeLanguage.GetCdLanguageCode(AuthenticatedUser.CurrentUser.IdLanguage));
        }
        public virtual IBarcodeReader Scanner
        {
            get { return _scanner; }
            protected set { _scanner = value; }
        }

        public virtual IConnectionManager ConnectionManager
        {
            get { return _connectionManager; }
            protected set { _connectionManager = value; }
        }

        public virtual ITDoxGps GpsService
        {
            get { return _gpsService; }
            protected set { _gpsService = value; }
        }

        public virtual ICleaner Cleaner
        {
            get
            {
                if (_cleaner == null)
                    _cleaner = Initialize_Cleaner();

                return _cleaner;
            }
            protected set { _cleaner = value; }
        }
        protected virtual ICleaner Initialize_Cleaner()
        {
            // Takes the settings provider from App.Instance rather than from this object's own
            // property.
            return new Cleaner.Cleaner(App.Instance.CustomSettingsProvider);
        }

        public virtual ValvaRex.Core.WebApiClient.IWebApiClient WebApiClient
        {
            get
            {
                if (_webApiClient == null)
                    _webApiClient = Initialize_WebApiClient();

                return _webApiClient;
            }
            protected set
            {
                _webApiClient = value;
            }
        }

        public virtual IApplicationCustomSettingsProvider CustomSettingsProvider
        {
            get
            {
                if (_customSettingsProvider == null)
                    _customSettingsProvider = Initialize_CustomSettingsProvider();
                return _customSettingsProvider;
            }
            protected set { _customSettingsProvider = value; }
        }

        /// <summary>
        /// FileManager, MediaManager and Mapper use non-virtual initializers, so subclasses can
        /// only swap them through the protected setters.
        /// </summary>
        public IFileManager FileManager
        {
            get
            {
                if (_FileManager == null)
                    _FileManager = Initialize_FileManager();
                return _FileManager;
            }
            protected set { _FileManager = value; }
        }
        protected IFileManager Initialize_FileManager()
        {
            return new TaltaTor.Core.File.FileManager();
        }


        public IMediaManager MediaManager
        {
            get
            {
                if (_MediaManager == null)
                    _MediaManager = Initialize_MediaManager();
                return _MediaManager;
            }
            protected set { _MediaManager = value; }
        }
        protected IMediaManager Initialize_MediaManager()
        {
            return new TaltaTor.Core.Media.MediaManager();
        }

        public virtual ITimerManager TimerManager
        {
            get
            {
                if (_timerManager == null)
                    _timerManager = Initialize_TimerManager();

                return _timerManager;
            }
            protected set { _timerManager = value; }
        }


        public IMapper Mapper
        {
            get
            {
                if (_Mapper == null)
                    _Mapper = Initialize_Mapper();
                return _Mapper;
            }
            protected set { _Mapper = value; }
        }
        protected IMapper Initialize_Mapper()
        {
            return new TaltaTor.Core.Mapper.ValvaRexMapper();
        }

        /// <summary>
        /// Assigned by Initialize from InitializeSQLiteConnection inside the language task.
        /// </summary>
        public virtual SQLite.Net.SQLiteConnection SQLiteConnection
        {
            get;
            set;
        }

        public ITaskSchedulerProvider TaskSchedulerProvider
        {
            get { return _TaskSchedulerProvider; }
            protected set { _TaskSchedulerProvider = value; }
        }

        protected virtual ITaskSchedulerProvider Initialize_TaskSchedulerProvider()
        {
            return new TaskSchedulerProvider.TaskSchedulerProvider();
        }

        #endregion Public Properties

        #region Protected Abstract Member functions

        /// <summary>
        /// Platform-specific factories each subclass must supply; those behind lazy properties may
        /// run at any first read, the others run from Initialize.
        /// </summary>
        protected abstract IConfig Initialize_Config();

        protected abstract ValvaRex.Core.Base.StoreConfig Initialize_StoreConfig();

        protected abstract ILogger Initialize_Logger();

        protected abstract IDb Initialize_Db();

        protected abstract IDevice Initialize_Device();

        protected abstract IBarcodeReader Initialize_Scanner();

        protected abstract IConnectionManager Initialize_Connections();

        protected abstract ITDoxGps InitializeGps();


        protected abstract ValvaRex.Core.WebApiClient.IWebApiClient Initialize_WebApiClient();

        protected abstract IApplicationCustomSettingsProvider Initialize_CustomSettingsProvider();

        protected abstract ITimerManager Initialize_TimerManager();
        #endregion Protected Abstract Member functions

        #region Abstract Properties and functions
         public abstract SQLite.Net.SQLiteConnection InitializeSQLiteConnection();

        public abstract bool IsFirstBoot { get; }

         public abstract TaltaTor.Core.Logging.ISerilogLogger SerilogLogger { get; set; }
        #endregion Abstract Properties and functions

        #region Protected Member functions

        /// <summary>
        /// Hook run first in Initialize, before the database or any other service exists.
        /// </summary>
        protected virtual void OnInit()
        { }

        //Permette di personalizzare variabili specifiche del singolo device 
        protected virtual void Configure(bool isFirstBoot)
        { }
        #endregion Protected Member functions

        #region Public Member functions

        public virtual async Task Initialize()
        {
            try
            {
                OnInit();

                // Lets the subclass adjust device-specific values, told whether this is the first
                // boot, still before the database exists.
                Configure(IsFirstBoot);

                // The database is created on a thread-pool thread and awaited, so every later step
                // can rely on Db.
                await Task.Run(() =>
                {
                    return Db = Initialize_Db();
                });

                // A fresh logger is created here even if a lazy read of Logger already built one,
                // replacing that instance.
                Logger = Initialize_Logger();


                // Created unstarted so that the three tasks can be started together below; the
                // synchronizer needs the Db built above.
                var mapperTask = new Task(() => { Mapper = Initialize_Mapper(); });
                var synchronizerTask = new Task(() => { Synchronizer = Initialize_Synchronizer(Db); });
                
                // Besides the language manager, this task builds device, connections, SQLite
                // connection, database settings, scanner, scheduler and GPS in this order;
                // DatabaseSettings must exist before the last-user lookup below.
                var langTask = new Task(() =>
                {
                    Device = Initialize_Device();
                    ConnectionManager = Initialize_Connections();
                    SQLiteConnection = InitializeSQLiteConnection();
                    DatabaseSettings = Initialize_DbSettings(Db);
                    Scanner = Initialize_Scanner();
                    TaskSchedulerProvider = Initialize_TaskSchedulerProvider();

                    GpsService = InitializeGps();

                    string languageName = String.Empty;

                    // The last user is looked up only in an initialized database; when the lookup
                    // returns null the language name stays empty.
                    if (DatabaseSettings.IsDbInitialized)
                    {
                        var user = TaltaTor.Core.Business.User.TryGetUserFromMail(DatabaseSettings.LastUserName);
                        if (user != null)
                        {
                            LastUser = user;
                            languageName = TypeLanguage.GetCdLanguageCode(LastUser.IdLanguage);
                        }
                    }
                    Lang = Initialize_Lang(Db, languageName);
                });
                mapperTask.Start();
                synchronizerTask.Start();
                langTask.Start();

                // Waits for all three; if any fails, the await throws and the catch below turns it
                // into an InitializationException.
                await Task.WhenAll(new Task[] { mapperTask, synchronizerTask, langTask });


                InitializationDone?.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends here: the original exception text is written
                // to both loggers and an InitializationException is thrown in its place.
                var iex = new InitializationException();
                // Logging errors are swallowed so they cannot replace the InitializationException;
                // reading Logger here may still create one lazily if it was never built.
                try
                {
                    Logger.Write(ex.ToString(), LogType.Default, LogLevel.Silent);
                    SerilogLogger.Error($"Errore inizializzazione: {ex.ToString()}");
                }
                catch
                { }
                throw iex;
            }
           
        } 

        /// <summary>
        /// Writes the field directly, bypassing the virtual Scanner setter, and does not dispose a
        /// reader already held.
        /// </summary>
        public void SetBarcodeReader(IBarcodeReader reader)
        {
            _scanner = reader;
        }

        /// <summary>
        /// Disposes and clears the scanner and disconnects the database; Db itself stays assigned
        /// and the other services are left as they are.
        /// </summary>
        public virtual void Unload()
        {
            if (Scanner != null)
            {
                Scanner.Dispose();
                Scanner = null;
            }
            if (Db != null)
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// The way Status is changed from subclasses, raising StatusChanged for the new text.
        /// </summary>
        protected void SetStatus(String status)
        {
            Status = status;
        }
        #endregion Public Member functions
    }
}
