/*
 * Runs a two-way synchronization between the local database and a SOAP sync web service. Each
 * public Synchronize overload leads to DoSynchronize. DoSynchronize pings the service and collects
 * rows changed after the marker date through GetModifiedData. It converts them with YConverter,
 * sends them with request parameters through CallSync, and clears the sent change records. It then
 * writes the reply either as a diff inside one transaction or by downloading a whole database file
 * and swapping it in. The fields _working, _currentAction and _lastException hold the state shared
 * by the status setters, the StatusChanged event and the public properties: SetStatusWorking opens
 * a run, and SetStatusCompleted or SetStatusError closes it. Sync errors are stored in
 * LastException rather than thrown from DoSynchronize, and the public overloads rethrow them
 * unless told to suppress them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using TaltaTor.Core.Base;
using TaltaTor.Core.WS;
using System.Net;
using TaltaTor.Core.Data;
using System.IO;
using System.Diagnostics;
using TaltaTor.Core.Base.Exceptions;
using System.Data;
using System.Reflection;
using TaltaTor.Core.Business;
using Newtonsoft.Json;
using TaltaTor.Core.Connection;
using TaltaTor.Core.Logging;
using ValvaRex.Workflows.Parameters.ParamList;
using ValvaRex.Enums.Model;
using Param = TaltaTor.Core.WS.Param;

namespace TaltaTor.Core.Sync
{
    /// <summary>
    /// Classe che implementa la sincronizzazione
    /// </summary>
    public class Synchronizer : ISynchronizer
    {
        private const long TICKS_1980 = 624511296000000000L;
        private const long TICKS_1970 = 621355968000000000L;

        /// <summary>
        /// Built from TICKS_1980 read as a UTC instant and then shifted to the device's local time,
        /// so its wall-clock value depends on the device time zone.
        /// </summary>
        private static readonly DateTime DT_SYNCHRONIZED = new DateTime(TICKS_1980, DateTimeKind.Utc).ToLocalTime();
        /// <summary>
        /// One day past DT_SYNCHRONIZED. GetModifiedData sends only rows whose DT_UPDATE or
        /// DT_DELETE is later than this value, and IsObjectSyncronized reports an earlier DtUpdate
        /// as synchronized. A value anywhere from DT_SYNCHRONIZED up to one day after it is
        /// therefore not sent as a change.
        /// </summary>
        private static readonly DateTime DT_SYNCHRONIZED_SECURE = DT_SYNCHRONIZED.AddDays(1);
        /// <summary>
        /// Local deletion log. Its rows are sent to the server, and a table with the same name in a
        /// diff reply lists the rows to delete, each by CD_TABLE_NAME and UI_SYNC.
        /// ResetModifiedData empties it after every exchange.
        /// </summary>
        private static readonly string DELETE_RECORD_TABLE = "SYS10_SYNC_DELETED";

        /// <summary>
        /// Guarda la classe per l'implementazione del detail
        /// </summary>
        private class SyncStatistics
        {
            /// <summary>
            /// Counters for one run. TxRecord counts rows sent and RxRecord counts rows received in
            /// a diff. The Local fields count rows changed in the local database. Duration and
            /// WriteDuration are differences between two GetDeviceDateTimeNow readings.
            /// </summary>
            public int TxRecord = 0;
            public int RxRecord = 0;
            public int LocalDelete = 0;
            public int LocalInsert = 0;
            public int LocalUpdate = 0;
            public float Duration = 0F;
            public float WriteDuration = 0F;
            /// <summary>
            /// Each detail holds one "name: count" line per table, from GetDataSetDetails for sent
            /// data or YConverter.GetDataSetDetails for received data.
            /// </summary>
            public string TxDetails = "";
            public string RxDetails = "";
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                // Produces a header such as [TR:(12|40) IUD:(5|3|2) T:(4.2|1.1)], meaning
                // sent|received rows, insert|update|delete counts and total|write durations, each
                // duration with one decimal in the current culture. The header is followed by the
                // two detail blocks.
                sb.Append(string.Format("[TR:({0}|{1}) IUD:({2}|{3}|{4}) T:({5:n1}|{6:n1})]", TxRecord, RxRecord, LocalInsert, LocalUpdate, LocalDelete, Duration, WriteDuration));
                sb.Append("\r\n");
                sb.Append("TxDetails:");
                sb.Append("\r\n");
                sb.Append(TxDetails);
                sb.Append("\r\n");
                sb.Append("RxDetails:");
                sb.Append("\r\n");
                sb.Append(RxDetails);
                sb.Append("\r\n");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Guarda la classe per l'implementazione del detail
        /// </summary>
        private class TablePolicy
        {
            /// <summary>
            /// ClearAfterSync makes ResetModifiedData delete every row of the table once the server
            /// exchange is done.
            /// </summary>
            public string TableName;
            public bool ClearAfterSync;
            public bool CheckChanges;

            public TablePolicy(string TableName, bool ClearAfterSync, bool CheckChanges)
            {
                this.TableName = TableName;
                this.ClearAfterSync = ClearAfterSync;
                this.CheckChanges = CheckChanges;
            }
        }

        /// <summary>
        /// Typed wrapper over CollectionBase that keeps TablePolicy entries in insertion order and
        /// does not reject duplicates.
        /// </summary>
        private class TablePolicyList : CollectionBase
        {
            public void Add(TablePolicy tp)
            {
                InnerList.Add(tp);
            }

            public TablePolicy this[int index]
            {
                get { return (TablePolicy)InnerList[index]; }
            }

            /// <summary>
            /// Lookup by name that lower-cases both sides, so "adm01_users" finds ADM01_USERS. It
            /// returns the first match or null. On a non-empty list a null tableName throws
            /// NullReferenceException.
            /// </summary>
            public TablePolicy this[string tableName]
            {
                get
                {
                    for (int i = 0; i <= InnerList.Count - 1; i++)
                    {
                        TablePolicy respec = (TablePolicy)InnerList[i];
                        // ToLower uses the current culture, so the comparison follows that
                        // culture's casing rules.
                        if (respec.TableName.ToLower() == tableName.ToLower())
                        {
                            return respec;
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Exposes DT_SYNCHRONIZED_SECURE, the cut-off above which DT_UPDATE values count as local
        /// changes not yet sent.
        /// </summary>
        public static DateTime LimitDateOfSynchronization
        {
            get { return DT_SYNCHRONIZED_SECURE; }
        }

        // Gestisce gli eventi per delegare alla GUI
        public event SynchronizerDelegates.StatusChangedEventHandler StatusChanged;
        public event SynchronizerDelegates.RequestPasswordEventHandler RequestPassword;
        /// <summary>
        /// Raised only from the SOAP fault handler in DoSynchronize, when the wrapped WsException's
        /// message is exactly WrongVersion.
        /// </summary>
        public event SynchronizerDelegates.WrongVersionMessageReceivedEventHandler WrongVersionMessageReceived;

        /// <summary>
        /// Start is raised just before connecting for the web service call, and Finish after a
        /// successful run. If an error happens before either point, that event is not raised.
        /// </summary>
        public event SynchronizerDelegates.OnStartHandler Start;
        public event SynchronizerDelegates.OnFinishHandler Finish;

        /// <summary>
        /// Inizializza il sincronizzatore
        /// </summary>
        /// <param name="db">Db locale</param>
        public Synchronizer(IDb db)
        {
            // apply policy
            CertPolicy.Apply();
            // With a DnsRefreshTimeout of zero, cached DNS entries expire at once, so each new
            // connection resolves the host name again.
            ServicePointManager.DnsRefreshTimeout = 0;

            _db = db;
            // One SOAP proxy serves every call of this instance. Abort acts on it, and ConfigWS
            // sets its URL and timeout again before each sync and each server-time request.
            _ws = new TaltaTor.Core.WS.Sync();
            _ws.PreAuthenticate = false;
            ConfigWS();
        }

        /// <summary>
        /// Imposta i dati di accesso
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void SetAuth(string username, string password)
        {
            // Only stores the credentials. GetAuth sends them with the next CallSync, and
            // AuthenticateLocal reuses them at the end of a run. AuthenticateLocal also calls this
            // method with the credentials it accepted.
            _username = username;
            _password = password;
        }

        TaltaTor.Core.WS.Sync _ws;
        IDb _db;
        /// <summary>
        /// Guards against overlapping runs. SetStatusWorking throws if it is set, DoSynchronize and
        /// SyncTime return early, and only SetStatusCompleted or SetStatusError clear it.
        /// </summary>
        bool _working;
        string _currentAction;
        /// <summary>
        /// Cleared when a run starts or completes and set by SetStatusError. The public Synchronize
        /// overloads and SyncTime rethrow it.
        /// </summary>
        Exception _lastException;
        /// <summary>
        /// Written only at the end of a successful DoSynchronize and used in its closing log line.
        /// </summary>
        SyncStatistics _lastSyncStatistics;
        string _username;
        string _password;

        public bool IsWorking { get { return _working; } }
        public string CurrentAction { get { return _currentAction; } }
        public Exception LastException { get { return _lastException; } }

        /// <summary>
        /// Scatena l'evento StatusChanged
        /// </summary>
        protected void OnStatusChanged()
        {
            // Subscribers are notified before logging. A handler that throws skips the log line
            // and propagates to whichever status setter called this. The action logged can be null
            // after completion or error.
            if (StatusChanged != null)
                StatusChanged();
            App.Instance.Logger.Write(_currentAction, LogType.Sync, LogLevel.Info);
        }
        /// <summary>
        /// Imposta lo stato Working
        /// </summary>
        /// <param name="action"></param>
        private void SetStatusWorking(string action)
        {
            // DoSynchronize and SyncTime test _working first and return quietly, so this exception
            // reaches a caller that invokes GetServerTime directly while a run is active.
            if (_working)
                throw new InputException(App.Instance.Lang.GetTranslation("Synchronizer is working"));
            _working = true;
            _currentAction = action;
            _lastException = null;
            OnStatusChanged();
        }
        /// <summary>
        /// Imposta lo stato Action
        /// </summary>
        /// <param name="action"></param>
        private void SetStatusAction(string action)
        {
            _currentAction = action;
            OnStatusChanged();
        }
        /// <summary>
        /// Imposta lo stato completato
        /// </summary>
        private void SetStatusCompleted()
        {
            // Releases _working so that the next run can start. It also clears the error, so
            // LastException is null after success.
            _currentAction = null;
            _lastException = null;
            _working = false;
            OnStatusChanged();
        }
        /// <summary>
        /// Imposta lo stato di errore
        /// </summary>
        /// <param name="ex"></param>
        private void SetStatusError(Exception ex)
        {
            // Logs the full exception text, then resets the state as completion does, but keeps
            // the exception for LastException.
            App.Instance.Logger.Write("SetStatuError: " + ex.ToString(), LogType.Sync, LogLevel.Info);
            _currentAction = null;
            _lastException = ex;
            _working = false;
            OnStatusChanged();
        }
        /// <summary>
        /// Sincronizza DB locale con il server. Solleva eccezione in caso di problemi.
        /// </summary>
        /// <param name="isFullSync"></param>
        public void Synchronize(bool isFullSync)
        {
            Synchronize(isFullSync, false);
        }
        /// <summary>
        /// Sincronizza DB locale con il server. Se il parametro è true non solleva eccezioni,
        /// in ogni caso aggiorna la proprietà LastException.
        /// </summary>
        /// <param name="isFullSync"></param>
        /// <param name="suppressExceptions">ex suppression run behind mode</param>
        public void Synchronize(bool isFullSync, bool suppressExceptions)
        {
            // A Progress<string> with no handler discards reports, so callers without a progress
            // sink still pass the non-null check.
            IProgress<string> progress = new Progress<string>();
            Synchronize(isFullSync, progress, suppressExceptions);
        }
        /// <summary>
        /// Sincronizza DB locale con il server. Solleva eccezione in caso di problemi.
        /// </summary>
        /// <param name="isFullSync"></param>
        /// <param name="progress"></param>
        public void Synchronize(bool isFullSync, IProgress<string> progress)
        {
            Synchronize(isFullSync, progress, false);
        }
        /// <summary>
        /// Sincronizza DB locale con il server. Se il parametro è true non solleva eccezioni,
        /// in ogni caso aggiorna la proprietà LastException.
        /// </summary>
        /// <param name="isFullSync"></param>
        /// <param name="suppressExceptions">ex suppression run behind mode</param>
        /// <param name="fromLoginForm"></param>
        public void Synchronize(bool isFullSync, IProgress<string> progress, bool suppressExceptions, bool fromLoginForm = false)
        {
            // A null progress fails before any status changes.
            if (progress == null)
                throw new ArgumentNullException("progress");
            DoSynchronize(isFullSync, progress, fromLoginForm);
            // The error is read back from LastException. After a failed ping, for example, it
            // holds a ConnectionException that is thrown here unless suppressExceptions is true.
            // When DoSynchronize returned because a run was already active, LastException is null,
            // because that run cleared it at its start, so nothing is thrown.
            if ((LastException != null) && (!suppressExceptions))
            {
                // Rethrowing the stored object this way restarts its stack trace at this point.
                throw LastException;
            }
        }
        /// <summary>
        /// Test di connettività con il server.
        /// </summary>
        public bool Ping()
        {
            // Sends a GET to the web service URL with a 10-second timeout and returns true only
            // for status 200. Every exception is swallowed into false, including the WebException
            // that HttpWebRequest raises for error statuses.
            try
            {
                string url = App.Instance.Config.WebServiceUrl;
                Uri u = new Uri(url);
                // With the as-cast, a non-HTTP URL gives null. The NullReferenceException that
                // follows is also caught and turned into false.
                HttpWebRequest req = WebRequest.Create(u) as HttpWebRequest;
                req.Timeout = 10000;
                HttpWebResponse response = req.GetResponse() as HttpWebResponse;
                HttpStatusCode status = response.StatusCode;
                response.Close();
                if (status == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Restituisce il record di autenticazione corrente.
        /// </summary>
        /// <returns></returns>
        private AuthInfo GetAuth()
        {
            // A fresh AuthInfo is built for each call from the stored credentials, the installed
            // software version and the compact device id, so a SetAuth takes effect on the next
            // call.
            AuthInfo auth = new AuthInfo();
            auth.UserName = _username;
            auth.Password = _password;
            auth.SwVersion = App.Instance.Device.GetInstalledVersion();
            auth.IdPda = App.Instance.Device.GetCompactDeviceId();
            return auth;
        }
        /// <summary>
        /// Metodo per l'interruzione del processo di sincronizzazione
        /// </summary>
        public void Abort()
        {
            // Aborts the pending request on the shared proxy, and DoSynchronize's catch blocks
            // record the resulting exception through SetStatusError. The full database download
            // uses its own HttpWebRequest and is not affected.
            _ws.Abort();
        }
        /// <summary>
        /// Esegue la sincronizzazione
        /// </summary>
        /// <param name="isFullSync"></param>
        private void DoSynchronize(bool isFullSync)
        {
            IProgress<string> progress = new Progress<string>();
            DoSynchronize(isFullSync, progress);
        }
        /// <summary>
        /// Runs one synchronization in a fixed order: checks, collecting and converting local
        /// changes, building parameters, connecting, calling the service, disconnecting, clearing
        /// sent change records, writing the reply, updating settings, re-authenticating and
        /// cleaning up. Every exception inside the try is mapped and passed to SetStatusError:
        /// SoapException becomes WsException, WebException becomes ConnectionException, and all
        /// others are kept as they are. Any failure there therefore releases _working.
        /// </summary>
        private void DoSynchronize(bool isFullSync, IProgress<string> progress, bool fromLoginForm = false)
        {
            if (progress == null)
                throw new ArgumentNullException("progress");
            //Se il sincronizzatore è già al lavoro, esci (evita il lancio da più parti)
            if (_working)
                return;
            // Reachability is tested before _working is set. A failed ping records a
            // ConnectionException and returns without raising Start and without a working status.
            if (!App.Instance.Synchronizer.Ping())
            {
                SetStatusError(new ConnectionException("Not connected"));
                return;
            }
            try
            {
                //Stato iniziale
                SetStatusWorking("Synchronize - Initialization...");
                progress.Report("Synchronize - Initialization...");

                App.Instance.SerilogLogger.Advanced("AdvancedLogSynchronizer: Begin");
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [isFullSync: {isFullSync}]");

                App.Instance.Logger.Write("Synchronize begin: " + Convert.ToString(isFullSync ? "FULL" : "DIFF"), LogType.Sync, LogLevel.Normal);
                //Entra in lock
                App.Instance.Db.EnterLock("DoSynchronize_Begin");
                // The lock is released straight away. GetModifiedData takes it again on its own
                // while it reads the change tables.
                App.Instance.Db.ExitLock();
                //Contatori e tempi
                double tillNow = App.Instance.Device.GetDeviceDateTimeNow();
                // Recorded before validation, so failed attempts also update LastSyncTryLocalTime.
                App.Instance.DatabaseSettings.LastSyncTryLocalTime = DateTime.Now;

                // Controlli di validità
                if (String.IsNullOrEmpty(_username))
                    throw new InputException(App.Instance.Lang.GetTranslation("Authentication not set"));
                //IMPORTANTE: can easily not be initialized if the database is yet to be synced for the first time.
                if ((!isFullSync) & (!App.Instance.DatabaseSettings.IsDbInitialized))
                    throw new InputException(App.Instance.Lang.GetTranslation("Db is not initialized"));
                // Inizio la sincronizzazione
                SetStatusAction("Synchronize - Reading local changes...");
                progress.Report("Synchronize - Reading local changes...");
                SyncStatistics stat = new SyncStatistics();

                App.Instance.SerilogLogger.Advanced("AdvancedLogSynchronizer: GetModifiedData begin");
                App.Instance.Logger.Write("Synchronize: GetModifiedData begin", LogType.Sync, LogLevel.Info);
                // Returns null when the database is not initialized. The counters below then give
                // 0 rows and "(Empty dataset)".
                DataSet ds = GetModifiedData();
                App.Instance.SerilogLogger.Advanced("AdvancedLogSynchronizer: GetModifiedData end");
                App.Instance.Logger.Write("Synchronize: GetModifiedData end", LogType.Sync, LogLevel.Info);
                stat.TxRecord = GetTotalRowsCount(ds);
                stat.TxDetails = GetDataSetDetails(ds);

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [TxRecord: {stat?.TxRecord}][TxDetails: {stat?.TxDetails}]");

                SetStatusAction("Synchronize - Converting local changes...");
                progress.Report("Synchronize - Converting local changes...");
                // The version is turned into text and compared as text. "1" through "4" pass true
                // to ConvertToY, and any other value, including an empty one, passes false.
                string syncVersion = App.Instance.DatabaseSettings.SyncVersion.ToString();
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [syncVersion: {syncVersion}]");

                App.Instance.SerilogLogger.Advanced("AdvancedLogSynchronizer: YConverter.ConvertToY begin");
                App.Instance.Logger.Write("Synchronize: YConverter.ConvertToY begin", LogType.Sync, LogLevel.Info);
                // sd starts as the request envelope with LastSync and YData. CallSync later
                // replaces it with the server's reply.
                SyncData sd = new SyncData();
                sd.LastSync = App.Instance.DatabaseSettings.LastSync;
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [LastSync: {sd?.LastSync}]");
                if (syncVersion == "1" || syncVersion == "2" || syncVersion == "3" || syncVersion == "4")
                    sd.YData = YConverter.ConvertToY(ds, true);
                else
                    sd.YData = YConverter.ConvertToY(ds, false);
                App.Instance.SerilogLogger.Advanced("AdvancedLogSynchronizer: YConverter.ConvertToY end");
                App.Instance.Logger.Write("Synchronize: YConverter.ConvertToY end", LogType.Sync, LogLevel.Info);

                ParamList reqParams = new ParamList();

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.DATE_TIME_FORMAT}]");
                // This pattern string is the one used for PDA_TIME and PDA_EXE_DATETIME, and it is
                // sent alongside them.
                reqParams.Add(TPdaParam.DATE_TIME_FORMAT.ToString(), "yyyy-MM-dd HH:mm:sszzzzzz");
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_TIME}]");
                // Device local time with its UTC offset, taken while the parameters are built and
                // before connecting.
                reqParams.Add(TPdaParam.PDA_TIME.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:sszzzzzz"));
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_TIME_ZONE}]");
                reqParams.Add(TPdaParam.PDA_TIME_ZONE.ToString(), App.Instance.Device.GetLocalTimeZoneInfoId());
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_DEVICE_ID}]");
                reqParams.Add(TPdaParam.PDA_DEVICE_ID.ToString(), App.Instance.Device.GetDeviceId());
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_DB_ENCRYPT}]");
                // The boolean is sent upper-case, as TRUE or FALSE.
                reqParams.Add(TPdaParam.PDA_DB_ENCRYPT.ToString(), App.Instance.Db.SupportsEncryption.ToString().ToUpper());
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_EXE_DATETIME}]");
                // Last-write time of the file named by the executing assembly's CodeBase.
                reqParams.Add(TPdaParam.PDA_EXE_DATETIME.ToString(), System.IO.File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).ToString("yyyy-MM-dd HH:mm:sszzzzzz"));
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_STORE}]");
                reqParams.Add(TPdaParam.PDA_STORE.ToString(), App.Instance.StoreConfig.Store.ToString());
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_APP_VERSION}]");
                reqParams.Add(TPdaParam.PDA_APP_VERSION.ToString(), App.Instance.StoreConfig.AppVersion.ToString());
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.FROM_LOGIN_FORM}]");
                // The login-form flag is sent as "1" or "0".
                reqParams.Add(TPdaParam.FROM_LOGIN_FORM.ToString(), fromLoginForm ? "1" : "0");

                // DatabaseSettings.Store is written only after a full sync, from the server's
                // PDA_STORE, so a mismatch persists and forces a full sync until one completes.
                if (App.Instance.DatabaseSettings.Store != App.Instance.StoreConfig.Store.ToString()) //force sync via authentication in case new login is with a different company
                {
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Force a full sync");
                    isFullSync = true;
                }

                // For a diff request only: if no user is logged in, AuthenticateLocal signs in the
                // stored user for the cleaner count, and the user is reset to null afterwards. A
                // missing local user makes AuthenticateLocal throw, and the run ends with that
                // error.
                if (!isFullSync)
                {
                    bool isTempAuth = false;
                    if (App.Instance.AuthenticatedUser == null)
                    {
                        App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Temp authenticate");
                        App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [_username: {_username}][_password: ******]");
                        // Besides the user, this also sets LastUserName and Token in
                        // DatabaseSettings and may reload the language manager. Those effects stay
                        // after the user is reset below.
                        AuthenticateLocal(_username, _password);
                        isTempAuth = true;
                    }

                    // The threshold is strict: 150 pending instance deletions keep a diff, and 151
                    // turn the request into a full sync.
                    if (App.Instance.Cleaner.GetNumberOfInstanceToDelete() > 150)
                    {
                        App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Force a full sync since the instances to delete is over 150");
                        isFullSync = true;
                    }

                    if (isTempAuth)
                    {
                        App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Reset the auth user");
                        App.Instance.AuthenticatedUser = null;
                    }
                }

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_SYNC_VERSION}]");
                // When the database has no sync version text, the version from StoreConfig is sent
                // instead.
                if (!String.IsNullOrEmpty(syncVersion))
                    reqParams.Add(TPdaParam.PDA_SYNC_VERSION.ToString(), syncVersion);
                else
                    reqParams.Add(TPdaParam.PDA_SYNC_VERSION.ToString(), App.Instance.StoreConfig.SyncVersion.ToString());

                if (App.Instance.DatabaseSettings != null)
                {
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_LAST_FULL_SYNC}]");
                    // These two dates are sent without an offset, unlike PDA_TIME.
                    reqParams.Add(TPdaParam.PDA_LAST_FULL_SYNC.ToString(), App.Instance.DatabaseSettings.LastFullSync.ToString("yyyy-MM-dd HH:mm:ss"));
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_LAST_SYNC}]");
                    reqParams.Add(TPdaParam.PDA_LAST_SYNC.ToString(), App.Instance.DatabaseSettings.LastSync.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_DATABASE_SIZE}]");
                // A full sync reports a database size of 0, and a diff reports the current file
                // size.
                if (isFullSync)
                    reqParams.Add(TPdaParam.PDA_DATABASE_SIZE.ToString(), "0");
                else
                    reqParams.Add(TPdaParam.PDA_DATABASE_SIZE.ToString(), App.Instance.Db.DatabaseFileSize.ToString());

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_COMPRESSION}]");
                reqParams.Add(TPdaParam.PDA_COMPRESSION.ToString(), "1"); // ZIP on WS
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.IMSI}]");
                reqParams.Add(TPdaParam.IMSI.ToString(), App.Instance.DatabaseSettings.IMSI);

                try
                {
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Start");
                    // Start is raised inside the inner try, so the Disconnect in its finally also
                    // runs when a handler throws.
                    Start?.Invoke();
                    //Connessione
                    SetStatusAction("Synchronize - Connection...");
                    progress.Report("Synchronize - Connection...");

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Connection begin");
                    App.Instance.Logger.Write("Synchronize: ConnectionManager.Connect begin", LogType.Sync, LogLevel.Info);
                    App.Instance.ConnectionManager.Connect();
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Connection end");
                    App.Instance.Logger.Write("Synchronize: ConnectionManager.Connect end", LogType.Sync, LogLevel.Info);

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_CONNECTION}]");
                    // Both values are read after Connect, from ConnectionManager's current
                    // connection.
                    reqParams.Add(TPdaParam.PDA_CONNECTION.ToString(), App.Instance.ConnectionManager.CurrentConnection.Name);
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Add parameter: {TPdaParam.PDA_ADDRESS}]");
                    reqParams.Add(TPdaParam.PDA_ADDRESS.ToString(), App.Instance.ConnectionManager.GetIpAddress());

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [reqParams: {reqParams}]");

                    // The literal {conn} placeholder is passed on unchanged; this class does not
                    // substitute it.
                    SetStatusAction("Synchronize - Transferring on {conn}...");
                    progress.Report("Synchronize - Transferring on {conn}...");

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Configure Web Service");
                    // The URL and timeout are read from configuration again on every run. The
                    // timeout is SyncRequestTimeoutSeconds times 1000 ms, so 300 s gives 300000.
                    ConfigWS();

                    // Workflows Param to WebService Param
                    List<Param> WflParamToWsParamList = new List<Param>();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Start map to Workflows.Param");

                    // Copies each workflow Param into the web service Param type by Key and Value,
                    // in array order.
                    reqParams.ToArray().ToList().ForEach(p => WflParamToWsParamList.Add(new Param { Key = p.Key, Value = p.Value }));
                    sd.Params = WflParamToWsParamList.ToArray();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: End map to Workflows.Param");

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [sd.Params: {sd.Params}]");
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: _ws.CallSync begin");
                    App.Instance.Logger.Write("Synchronize: _ws.CallSync begin", LogType.Sync, LogLevel.Info);

                    // Sends the credentials, the possibly upgraded isFullSync flag and the request
                    // envelope. The reply replaces sd, so sd.LastSync, sd.Params and sd.YData from
                    // here on are the server's values.
                    sd = _ws.CallSync(GetAuth(), isFullSync, sd);

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: _ws.CallSync end");
                    App.Instance.Logger.Write("Synchronize: _ws.CallSync end", LogType.Sync, LogLevel.Info);
                }
                finally
                {
                    //Disconnessione
                    SetStatusAction("Synchronize - Disconnection...");
                    progress.Report("Synchronize - Disconnection...");
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: ConnectionManager.Disconnect begin");
                    App.Instance.Logger.Write("Synchronize: ConnectionManager.Disconnect begin", LogType.Sync, LogLevel.Info);
                    App.Instance.ConnectionManager.Disconnect();
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: ConnectionManager.Disconnect end");
                    App.Instance.Logger.Write("Synchronize: ConnectionManager.Disconnect end", LogType.Sync, LogLevel.Info);
                }

                //Elimino lo stato delle tabelle sincronizzate (no storico)
                SetStatusAction("Synchronize - Setting sync flag...");
                progress.Report("Synchronize - Setting sync flag...");
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: ResetModifiedData begin");
                App.Instance.Logger.Write("Synchronize: ResetModifiedData begin", LogType.Sync, LogLevel.Info);
                // Runs after the exchange and outside any transaction. It empties
                // SYS10_SYNC_DELETED and every ClearAfterSync table before the reply is written,
                // so these records are gone even if writing the reply fails later.
                stat.LocalDelete += ResetModifiedData();
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: ResetModifiedData end");
                App.Instance.Logger.Write("Synchronize: ResetModifiedData end", LogType.Sync, LogLevel.Info);

                //Ora elaboro i dati scaricati
                float startTimeWrite = Convert.ToSingle(App.Instance.Device.GetDeviceDateTimeNow());

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [startTimeWrite: {startTimeWrite}]");

                ParamList @params;
                // WebService Param to Workflows Param
                List<ValvaRex.Workflows.Parameters.ParamList.Param> WsParamToWflParamList = new List<ValvaRex.Workflows.Parameters.ParamList.Param>();

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Map Workflows.Param to WS.Param begin");

                sd.Params.ToList().ForEach(p => WsParamToWflParamList.Add(new ValvaRex.Workflows.Parameters.ParamList.Param { Key = p.Key, Value = p.Value }));
                // Reply parameters, read for IS_FULL_SYNC, the download id, the sync version and
                // the store.
                @params = new ParamList(WsParamToWflParamList.ToArray());

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Map Workflows.Param to WS.Param end");

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [@params: {@params}]");

                // The server's IS_FULL_SYNC chooses the write mode and overrides the requested
                // flag. Boolean.Parse accepts True or False in any letter case and throws on other
                // text, which ends the run through the general catch.
                isFullSync = Boolean.Parse(@params["IS_FULL_SYNC"]); // wsr

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [isFullSync: {isFullSync}]");

                if (isFullSync)
                {
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: WriteReceivedDataFullBinary begin");
                    App.Instance.Logger.Write("Synchronize: WriteReceivedDataFullBinary begin", LogType.Sync, LogLevel.Info);
                    // The download id from the reply is appended to the download URL.
                    WriteReceivedDataFullBinary(stat, sd, @params[TPdaParam.BINARY_FULL_SYNC_DOWNLOAD_ID.ToString()]);
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: WriteReceivedDataFullBinary end");
                    App.Instance.Logger.Write("Synchronize: WriteReceivedDataFullBinary end", LogType.Sync, LogLevel.Info);
                }
                else
                {
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: WriteReceivedDataDiff begin");
                    App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff begin", LogType.Sync, LogLevel.Info);
                    WriteReceivedDataDiff(stat, sd);
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: WriteReceivedDataDiff end");
                    App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff end", LogType.Sync, LogLevel.Info);
                }

                stat.WriteDuration = Convert.ToSingle(App.Instance.Device.GetDeviceDateTimeNow() - startTimeWrite);
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [WriteDuration: {stat?.WriteDuration}]");

                SetStatusAction("Synchronize - Finalization...");
                progress.Report("Synchronize - Finalization...");
                //La sincronizzazione è andata a buon fine. Devo aggiornare l'ultima data di sincronizzazione (ora server) e la versione del DB (se full)
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Update DB settings");

                // A full sync also adopts the server's sync version and store, so the next request
                // sends that version and the store check matches.
                if (isFullSync)
                {
                    App.Instance.DatabaseSettings.LastFullSync = sd.LastSync;
                    App.Instance.DatabaseSettings.SyncVersion = @params[TPdaParam.PDA_SYNC_VERSION.ToString()];
                    App.Instance.DatabaseSettings.Store = @params[TPdaParam.PDA_STORE.ToString()]; // set store value from webservice
                }
                // LastSync takes the server's value in both modes, and the next request sends it
                // back in sd.LastSync and PDA_LAST_SYNC.
                App.Instance.DatabaseSettings.LastSync = sd.LastSync;
                App.Instance.DatabaseSettings.LastSyncLocalTime = DateTime.Now;
                App.Instance.DatabaseSettings.SwVersionOfLastSync = App.Instance.Device.GetInstalledVersion();
                //Rieseguo l'autenticazione (dopo il full carico i dati utente)
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: AuthenticateLocal begin");
                App.Instance.Logger.Write("Synchronize: AuthenticateLocal begin", LogType.Sync, LogLevel.Info);
                // Runs in both modes. After a full sync the database file has been replaced, so
                // the user is looked up in the new file. A user missing from it raises
                // InputException, and the run ends in error although the data was already written.
                AuthenticateLocal(_username, _password);
                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: AuthenticateLocal end");
                App.Instance.Logger.Write("Synchronize: AuthenticateLocal end", LogType.Sync, LogLevel.Info);
                //Se è avvenuto un full-sync, forzo il salvataggio delle alterazioni alle impostazioni
                if (isFullSync)
                {
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: If isFullSync try save the new DB settings");
                    // SaveSystemInfo is called here only after a full sync.
                    App.Instance.DatabaseSettings.SaveSystemInfo();
                }

                // Total time since tillNow: readings of 1000.0 and 1012.5 give 12.5.
                stat.Duration = Convert.ToSingle(App.Instance.Device.GetDeviceDateTimeNow() - tillNow);
                _lastSyncStatistics = stat;

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [stat: {stat.ToString()}]");

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: End");
                App.Instance.Logger.Write("Synchronize end: " + _lastSyncStatistics.ToString(), LogType.Sync, LogLevel.Normal);

                try
                {
                    // The cleaning steps share one transaction. Any failure rolls all of them back
                    // and is only logged, so the run still completes.
                    App.Instance.Db.BeginTransaction("Cleaning.AfterSync");

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: CleanEvents");
                    App.Instance.Cleaner.CleanEvents();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: CleanDirtyEventsObject");
                    App.Instance.Cleaner.CleanDirtyEventsObject();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: CleanInstances");
                    App.Instance.Cleaner.CleanInstances();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: CleanUserList");
                    App.Instance.Cleaner.CleanUserList();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: ClearCache");
                    App.Instance.CustomSettingsProvider.ClearCache();

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Commit changes");
                    App.Instance.Db.CommitTransaction();
                }
                catch (Exception ex)
                {
                    App.Instance.Db.RollbackTransaction();
                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [Cleaning.AfterSync rollback transaction: {ex.Message} {ex.StackTrace}]");
                    App.Instance.Logger.Write("Cleaning.AfterSync rollback transaction: " + ex.Message + " " + ex.StackTrace, LogType.Sync, LogLevel.Silent);
                }

                // CleanResources is not awaited. The continuation runs only when the task faults
                // and logs t.Exception, an AggregateException that wraps the inner errors.
                App.Instance.Cleaner.CleanResources().ContinueWith(t =>
                {
                    Exception ex = t.Exception;

                    App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: [CleanResources error: {ex.Message} {ex.StackTrace}]");
                    App.Instance.Logger.Write("CleanResources error: " + ex.Message + " " + ex.StackTrace, LogType.Sync, LogLevel.Silent);
                },
                TaskContinuationOptions.OnlyOnFaulted);

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Complete");
                // Completion is set after cleaning, so IsWorking stays true until then. Finish is
                // raised after it, and a Finish handler that throws lands in the general catch and
                // becomes LastException.
                SetStatusCompleted();

                App.Instance.SerilogLogger.Advanced($"AdvancedLogSynchronizer: Finish");
                Finish?.Invoke();
            }
            catch (SoapException ex)
            {
                // The SOAP fault is wrapped in a WsException, and that wrapper's message is what
                // decides whether WrongVersionMessageReceived is raised.
                WsException ex2 = new WsException(ex);
                SetStatusError(ex2);
                if (ex2.Message == "WrongVersion" && WrongVersionMessageReceived != null)
                    WrongVersionMessageReceived();
            }
            catch (System.Net.WebException ex)
            {
                // Only the WebException's inner exception is kept as the cause, under a fixed
                // message.
                ConnectionException cex = new ConnectionException("Connection lost during synchronization.", ex.InnerException);
                SetStatusError(cex);
            }
            catch (Exception ex)
            {
                SetStatusError(ex);
            }
        }

        /// <summary>
        /// Scrive i dati nel DB a partire dal dataset remoto
        /// </summary>
        /// <param name="stat"></param>
        /// <param name="sd"></param>
        private void WriteReceivedDataDiff(SyncStatistics stat, SyncData sd)
        {
            // Applies a diff reply in a single transaction. First come the deletions listed in the
            // SYS10_SYNC_DELETED table, then an ARC09 cleanup, then every other received table,
            // either by UI_SYNC upsert or by primary-key delete and reinsert. Any exception that
            // escapes rolls the whole transaction back and is rethrown.
            try
            {
                SetStatusAction("Synchronize - Converting remote changes...");
                // RxRecord counts every received row, including those of the deletion table.
                stat.RxRecord = YConverter.GetTotalRowsCount(sd.YData);
                stat.RxDetails = YConverter.GetDataSetDetails(sd.YData);

                SetStatusAction("Synchronize - Writing remote changes...");
                App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: BeginTransaction begin", LogType.Sync, LogLevel.Verbose);
                App.Instance.Db.BeginTransaction("Sync");

                App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: BeginTransaction end", LogType.Sync, LogLevel.Verbose);

                //Prima elimino per UI, se degli oggetti sono stati ri-creati nello storico dovranno poi essere riscaricati
                foreach (ytable t in sd.YData.tables)
                {
                    // Only the first table whose name matches SYS10_SYNC_DELETED, ignoring case,
                    // is processed, because of the break.
                    if (t.name.ToUpper() == DELETE_RECORD_TABLE.ToUpper())
                    {
                        App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: delete " + t.rows.Length.ToString() + " begin", LogType.Sync, LogLevel.Verbose);
                        // Groups sync ids by target table so that each table gets one
                        // DeleteBySyncId call: rows (A,g1), (B,g2), (A,g3) become A:[g1,g3] and
                        // B:[g2].
                        Dictionary<string, List<Guid>> dict = new Dictionary<string, List<Guid>>();
                        YConverter.ycol[] cols = YConverter.GetColumns(t);
                        for (int r = 0; r <= t.rows.Length - 1; r++)
                        {
                            object[] row = YConverter.GetRow(cols, t.rows[r]);
                            string tableName = Convert.ToString(row[YConverter.GetColumnIndex(cols, "CD_TABLE_NAME")]);
                            // The UI_SYNC cell is cast straight to Guid. Any other value throws,
                            // and the whole transaction is rolled back.
                            Guid syncId = (Guid)row[YConverter.GetColumnIndex(cols, "UI_SYNC")];
                            // Keys are compared case-sensitively, so "Tab" and "TAB" form separate
                            // groups.
                            if (!dict.Keys.Contains(tableName))
                            {
                                dict.Add(tableName, new List<Guid>());
                            }
                            dict[tableName].Add(syncId);
                        }

                        dict.Keys.ToList().ForEach(x =>
                        {
                            try
                            {
                                // A failure on one table is logged and skipped. The remaining
                                // tables are still processed, and the transaction is not rolled
                                // back for it.
                                stat.LocalDelete += App.Instance.Db.DeleteBySyncId(x, dict[x]);
                            }
                            catch (Exception e)
                            {
                                App.Instance.Logger.Write("Error in: DeleteBySyncId " + e.Message, LogType.Sync, LogLevel.Silent);
                            }
                        });
                        App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: delete " + t.rows.Length.ToString() + " end", LogType.Sync, LogLevel.Verbose);
                        break;
                    }
                }

                // Update trigger value bypass
                App.Instance.Db.QueryExec(string.Format("DELETE FROM ARC09_USERS_LIST_VALUES WHERE DT_UPDATE > {0}", QueryFormatUtility.Q(DT_SYNCHRONIZED)));

                // Runs after the ARC09_USERS_LIST_VALUES delete just above. That delete removes
                // rows with DT_UPDATE after DT_SYNCHRONIZED itself, not after the one-day-later
                // cut-off used when collecting changes.
                foreach (ytable t in sd.YData.tables)
                {
                    if (t.name.ToUpper() != DELETE_RECORD_TABLE.ToUpper())
                    {
                        YConverter.ycol[] cols = YConverter.GetColumns(t);
                        // Tables with a UI_SYNC column are merged by that id through
                        // UpdInsBySyncId. The statistics counters are not updated on this path.
                        bool ex = YConverter.ExistsColumn(cols, "UI_SYNC");
                        if (ex == true)
                        {
                            App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: UpdInsBySyncId " + t.name + " " + t.rows.Length.ToString() + " begin", LogType.Sync, LogLevel.Verbose);
                            using (DataTable dtRemote = YConverter.ConvertFromY(t, false))
                            {
                                App.Instance.Db.UpdInsBySyncId(dtRemote);
                            }
                            App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: UpdInsBySyncId " + t.name + " " + t.rows.Length.ToString() + " end", LogType.Sync, LogLevel.Verbose);
                        }
                        else
                        {
                            //Non posso fare matchign per UI_SYNC, per mantenere la compatibilità cancello per tutti i campi e ricarico.
                            App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: not exists ui_sync: " + t.name + " " + t.rows.Length.ToString() + " begin", LogType.Sync, LogLevel.Verbose);
                            using (DataTable dtRemote = YConverter.ConvertFromY(t, false))
                            {
                                // Each received row first removes the local row with the same
                                // primary key. The whole table is then inserted, so a received row
                                // replaces any existing one.
                                foreach (DataRow dr in dtRemote.Rows)
                                {
                                    stat.LocalDelete += App.Instance.Db.DeleteByPrimaryKey(dtRemote.TableName, dr);
                                }
                                // The delete and insert counts returned are added to LocalDelete
                                // and LocalInsert.
                                stat.LocalInsert += App.Instance.Db.FillTable(dtRemote);
                            }
                            App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: not exists ui_sync: " + t.name + " " + t.rows.Length.ToString() + " end", LogType.Sync, LogLevel.Verbose);
                        }
                    }
                }
                App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: CommitTransaction begin", LogType.Sync, LogLevel.Verbose);
                App.Instance.Db.CommitTransaction();
                App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: CommitTransaction end", LogType.Sync, LogLevel.Verbose);
            }
            catch (Exception ex)
            {
                App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: RollbackTransaction begin", LogType.Sync, LogLevel.Verbose);
                App.Instance.Db.RollbackTransaction();
                App.Instance.Logger.Write("Synchronize: WriteReceivedDataDiff: RollbackTransaction end", LogType.Sync, LogLevel.Verbose);
                // Rethrown after the rollback so that DoSynchronize ends the run with this error.
                throw ex;
            }
        }

        /// <summary>
        /// Data una dataset remoto, scrive il DB in modalità full
        /// </summary>
        /// <param name="stat"></param>
        /// <param name="sd"></param>
        /// <param name="binaryFullSyncDownloadId"></param>
        private void WriteReceivedDataFullBinary(SyncStatistics stat, SyncData sd, string binaryFullSyncDownloadId)
        {
            // Downloads a complete database into a temp file, then closes the current database,
            // deletes it and copies the download into its place before reconnecting. A download
            // failure becomes a ConnectionException before the current database is touched.
            string outDir = App.Instance.Config.FullSyncTempDirectory ?? string.Empty;

            // Falls back to \Temp\ when the configured folder does not exist. Reading .Result
            // blocks until the async check finishes.
            if (App.Instance.FileManager.CheckFolderExistingAsync(App.Instance.Config.FullSyncTempDirectory).Result == false)
            {
                outDir = @"\Temp\";
            }

            string tempFile = System.IO.Path.Combine(outDir, "temp_db");

            // A temp file left over from an earlier download is removed, so the new download
            // starts empty.
            if (System.IO.File.Exists(tempFile))
                System.IO.File.Delete(tempFile);

            HttpWebResponse resp = null;
            Stream strm = null;
            FileStream fs = null;
            try
            {
                //Connessione
                SetStatusAction("Synchronize - Connection...");
                App.Instance.Logger.Write("Synchronize: ConnectionManager.Connect begin", LogType.Sync, LogLevel.Info);
                // This download connects and disconnects on its own, separately from the web
                // service call that came before it.
                App.Instance.ConnectionManager.Connect();
                App.Instance.Logger.Write("Synchronize: ConnectionManager.Connect end", LogType.Sync, LogLevel.Info);
                SetStatusAction("Synchronize - Requesting DB on {conn}...");

                string url = App.Instance.Config.DownloadUrl;
                {
                    //Scarico la risposta e scrivo a partire dalla risposta
                    url = (url + "?src=" + App.Instance.Device.GetCompactDeviceId() + "&mode=mem&id=" + binaryFullSyncDownloadId);
                }
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // A 90-second timeout for obtaining the response. Reading the body is governed by
                // the stream, not by this value.
                req.Timeout = 90000;
                req.AllowAutoRedirect = true;
                req.SendChunked = false;
                // Cache-Control No-Transform asks intermediaries not to alter the body.
                req.Headers["Cache-Control"] = "No-Transform";

                resp = (HttpWebResponse)req.GetResponse();
                // GetResponse already throws for error statuses, and redirects are followed. This
                // check catches other non-200 results, such as 204.
                if (resp.StatusCode != HttpStatusCode.OK)
                    throw new InputException(App.Instance.Lang.GetTranslation("Transfer error: ") + resp.StatusCode.ToString());

                try
                {
                    // ContentLength is -1 when the server sends no length. The loop then never
                    // runs, read stays 0, and the no-content error below is thrown. A length above
                    // int.MaxValue makes Convert.ToInt32 throw.
                    int content = Convert.ToInt32(resp.ContentLength);
                    strm = resp.GetResponseStream();
                    // FileMode.Create truncates any existing file, and FileShare.ReadWrite lets
                    // others open it while it is written.
                    fs = new FileStream(tempFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite, 128 * 1024);
                    SetStatusAction("Synchronize - Transferring DB on {conn}...");

                    byte[] buf128k = new byte[128 * 1024];
                    int read = 0;
                    // Copies in 128 KB chunks until the declared length is reached or the stream
                    // ends. 300000 bytes take reads of 131072, 131072 and 37856, since a single
                    // read may return less.
                    while (read < content)
                    {
                        int n = strm.Read(buf128k, 0, 128 * 1024);
                        if (n <= 0)
                            break;
                        fs.Write(buf128k, 0, n);
                        read += n;
                    }
                    // Each object is closed and nulled on success, so the finally below only
                    // closes what an exception left open.
                    strm.Close();
                    strm = null;
                    resp.Close();
                    resp = null;
                    fs.Close();
                    fs = null;
                    // Checked after closing, so an empty download still leaves an empty temp file
                    // behind.
                    if (read <= 0)
                        throw new InputException(App.Instance.Lang.GetTranslation("Transfer error: no content received"));
                }
                finally
                {
                    if (strm != null)
                    {
                        strm.Close();
                        strm = null;
                    }
                    if (resp != null)
                    {
                        resp.Close();
                        resp = null;
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }
                }
            }
            catch (Exception ex)
            {

                // Every failure in the download is rethrown as ConnectionException with the
                // original as the inner exception, including the InputException for a bad status
                // or no content.
                throw new ConnectionException("Connection lost during synchronization.", ex);
            }
            finally
            {
                //Disconnessione
                SetStatusAction("Synchronize - Disconnection...");
                App.Instance.Logger.Write("Synchronize: ConnectionManager.Disconnect begin", LogType.Sync, LogLevel.Info);
                App.Instance.ConnectionManager.Disconnect();
                App.Instance.Logger.Write("Synchronize: ConnectionManager.Disconnect end", LogType.Sync, LogLevel.Info);
            }
            // Agg - Sposto i file

            SetStatusAction("Synchronize - Moving database...");

            // close the existing db
            App.Instance.Db.Disconnect();

            // The shared SQLiteConnection is disposed after Db.Disconnect and before the file is
            // deleted, and a new one is created after reconnecting.
            App.Instance.SQLiteConnection.Dispose();

            // delete the existing
            App.Instance.Db.DeleteDatabase();

            // Only the directory is checked, and only after the old database was deleted. If it is
            // missing, the run ends with this exception before the copy.
            if (App.Instance.FileManager.CheckFolderExistingAsync(App.Instance.Config.DatabaseDirectory).Result == false)
            {
                throw new Exception("Synchronize: Database not found");
            }

            // move new db
            System.IO.File.Copy(tempFile, App.Instance.Db.DatabaseFilePath);
            // The file is copied and then deleted rather than moved. File.Copy without overwrite
            // throws if a file still exists at DatabaseFilePath.
            System.IO.File.Delete(tempFile);

            // reconnecting
            App.Instance.Db.Connect();
            // A fresh SQLiteConnection replaces the disposed one.
            App.Instance.SQLiteConnection = App.Instance.InitializeSQLiteConnection();
        }

        /// <summary>
        /// Configura il webservice
        /// </summary>
        private void ConfigWS()
        {
            _ws.Url = App.Instance.Config.WebServiceUrl;
            // The configured seconds become milliseconds, so 120 gives 120000.
            _ws.Timeout = App.Instance.Config.SyncRequestTimeoutSeconds * 1000;
        }
        /// <summary>
        /// Permette l'autenticazione in locale
        /// </summary>
        /// <param name="sUser"></param>
        /// <param name="sPass"></param>
        public void AuthenticateLocal(string sUser, string sPass)
        {
            // The non-short-circuit | trims both arguments. Either being null throws
            // NullReferenceException, and an empty or whitespace-only value gives Access denied.
            if (String.IsNullOrEmpty(sUser.Trim()) | String.IsNullOrEmpty(sPass.Trim()))
                throw new InputException(App.Instance.Lang.GetTranslation("Access denied"));

            // The username is used as the mail address in the lookup. A missing user throws before
            // any state changes.
            TaltaTor.Core.Business.User u = TaltaTor.Core.Business.User.GetUserFromMail(sUser);
            if (u == null)
                throw new InputException(App.Instance.Lang.GetTranslation("^Missing user in local"));  // Request full sync

            // The credentials, LastUserName and Token are stored before Authenticate runs, so they
            // change even if Authenticate then fails.
            SetAuth(sUser, sPass);
            App.Instance.DatabaseSettings.LastUserName = sUser;
            App.Instance.DatabaseSettings.Token = sPass;

            //Controllo se l'utente in memoria, ha un centro selezionato
            long centerID = long.MinValue;
            // long.MinValue stands for no center. When the current user has a selected center, its
            // id is carried into the new authentication.
            if (App.Instance.AuthenticatedUser != null)
            {
                if (App.Instance.AuthenticatedUser.CurrentCenter != null)
                {
                    centerID = App.Instance.AuthenticatedUser.CurrentCenter.IdCenter;
                }
            }
            // The result replaces App.Instance.AuthenticatedUser, and the language check below
            // reads its CurrentUser.
            App.Instance.AuthenticatedUser = new TaltaTor.Core.Authentication.AuthenticationManager().Authenticate(u.IdUs, centerID);

            // check for language change
            if (App.Instance.Lang.LanguageName != TypeLanguage.GetCdLanguageCode(App.Instance.AuthenticatedUser.CurrentUser.IdLanguage))
            {
                // The language manager is reloaded only when the user's language code differs from
                // the one loaded.
                App.Instance.ReloadLangManager();
            }
        }

        /// <summary>
        /// Restituisce la struttura delle tabelle e il loro comportamento in sincronizzazione
        /// </summary>
        /// <returns></returns>
        private TablePolicyList GetTablesPolicy()
        {
            // Builds a new list on each call, and this order is the order in which tables are
            // queried and added to the outgoing DataSet. SYS12_PDA_LOG is the only entry with
            // ClearAfterSync, so its rows are deleted after each exchange.
            TablePolicyList previewSpec = new TablePolicyList();
            previewSpec.Add(new TablePolicy("ADM01_USERS", false, true));
            previewSpec.Add(new TablePolicy("SYS05_TRANSLATIONS", false, true));
            previewSpec.Add(new TablePolicy("SYS12_PDA_LOG", true, false));

            previewSpec.Add(new TablePolicy("EVT01_EVENTS", false, false));
            previewSpec.Add(new TablePolicy("WFL11_INSTANCES", false, true));
            previewSpec.Add(new TablePolicy("WFL12_INSTANCES_STEPS", false, true));
            previewSpec.Add(new TablePolicy("WFL13_INSTANCES_REFS", false, false));
            previewSpec.Add(new TablePolicy("WFL14_INSTANCES_VARIABLES", false, false));
            previewSpec.Add(new TablePolicy("WFL19_INSTANCES_USERS_LISTS_CHANGES", false, false));

            return previewSpec;
        }

        /// <summary>
        /// Collects local changes under the database lock. It reads SYS10_SYNC_DELETED rows with
        /// DT_DELETE later than DT_SYNCHRONIZED_SECURE, then, for each policy table that exists,
        /// rows with DT_UPDATE later than that cut-off. Tables with no matching rows are left out,
        /// so an unchanged database yields an empty but non-null DataSet.
        /// </summary>
        private DataSet GetModifiedData()
        {
            try
            {
                // EnterLock is inside the try, so ExitLock in the finally runs on every exit,
                // including the early null return.
                App.Instance.Db.EnterLock("GetModifiedData");
                if (!App.Instance.DatabaseSettings.IsDbInitialized)
                    //IMPORTANTE: occorre che la funzione restituisca NULL in questo caso, 
                    //altrimenti al primo full viene chiamata questa funzione, attivando tablesPolicy. Così facendo le tabelle 
                    //di log vengono cancellate ma nessun messaggio viene spedito al server 
                    //inibendo la successiva trasmissione del log.
                    return null;

                DataSet rtn = new DataSet();
                string query = null;
                DataTable recordsTable = null;

                //Delete
                query = "SELECT * FROM " + DELETE_RECORD_TABLE
                    + " WHERE DT_DELETE > " + QueryFormatUtility.Q(DT_SYNCHRONIZED_SECURE);
                recordsTable = App.Instance.Db.QueryTable(query);
                if (recordsTable.Rows.Count > 0)
                {
                    recordsTable.TableName = DELETE_RECORD_TABLE;
                    rtn.Tables.Add(recordsTable);
                }

                foreach (TablePolicy policy in GetTablesPolicy())
                {
                    // Policy tables missing from this database are skipped without error.
                    if (App.Instance.Db.ExistsTable(policy.TableName))
                    {
                        query = "SELECT * FROM " + policy.TableName
                            + " WHERE DT_UPDATE > " + QueryFormatUtility.Q(DT_SYNCHRONIZED_SECURE);
                        recordsTable = App.Instance.Db.QueryTable(query);
                        if (recordsTable.Rows.Count > 0)
                        {
                            recordsTable.TableName = policy.TableName;
                            rtn.Tables.Add(recordsTable);
                        }
                    }
                }

                return rtn;
            }
            finally
            {
                App.Instance.Db.ExitLock();
            }

        }
        /// <summary>
        /// Returns the number of rows deleted: every row of each existing ClearAfterSync table plus
        /// every row of SYS10_SYNC_DELETED. For example, 7 log rows and 3 deletion rows give 10,
        /// which DoSynchronize adds to LocalDelete.
        /// </summary>
        private int ResetModifiedData()
        {
            // Matches GetModifiedData: nothing is collected from an uninitialized database, and
            // nothing is cleared here.
            if (!App.Instance.DatabaseSettings.IsDbInitialized)
                return 0;

            int stat = 0;
            foreach (TablePolicy policy in GetTablesPolicy())
            {
                if (policy.ClearAfterSync)
                    if (App.Instance.Db.ExistsTable(policy.TableName))
                        stat += App.Instance.Db.QueryExec("DELETE FROM " + policy.TableName);
            }

            // All deletion rows are removed, not only those later than DT_SYNCHRONIZED_SECURE, and
            // there is no ExistsTable check for this table.
            stat += App.Instance.Db.QueryExec("DELETE FROM " + DELETE_RECORD_TABLE);

            return stat;
        }

        /// <summary>
        /// Restituisce il numero di righe presenti in un dataset
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private int GetTotalRowsCount(DataSet ds)
        {
            // Null, as GetModifiedData returns for an uninitialized database, counts as 0 rows.
            if (ds == null)
                return 0;

            int num = 0;
            for (int t = 0; t <= ds.Tables.Count - 1; t++)
            {
                num += ds.Tables[t].Rows.Count;
            }
            return num;
        }

        /// <summary>
        /// Restituisce la stringa con il dettaglio del dataset
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private string GetDataSetDetails(DataSet ds)
        {
            // Yields one "Table: count" line per table, such as "SYS12_PDA_LOG: 7". An empty but
            // non-null DataSet yields an empty string.
            if (ds == null)
                return "(Empty dataset)";

            StringBuilder sb = new StringBuilder();
            for (int t = 0; t <= ds.Tables.Count - 1; t++)
            {
                sb.Append(ds.Tables[t].TableName + ": " + ds.Tables[t].Rows.Count.ToString() + "\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Restituisce l'ora corrente del server.
        /// </summary>
        public DateTime GetServerTime()
        {
            // Opens the working status and leaves it open, so the caller must close it; SyncTime
            // does this with SetStatusCompleted or SetStatusError. The service is called twice,
            // and only the second result is returned.
            SetStatusWorking("SyncTime - Initialization...");
            App.Instance.Logger.Write("SyncTime begin", LogType.Sync, LogLevel.Normal);
            SetStatusAction("SyncTime - Transferring on {conn}...");
            ConfigWS();
            App.Instance.Logger.Write("Url Webservice: " + _ws.Url, LogType.Sync, LogLevel.Normal);
            _ws.Timeout = 10000;
            // The first request uses a 10-second timeout and its return value is discarded. The
            // configured timeout is restored before the second request.
            _ws.GetServerTime(App.Instance.Device.GetCompactDeviceId());
            _ws.Timeout = App.Instance.Config.SyncRequestTimeoutSeconds * 1000;
            SetStatusAction("SyncTime - Transferring 2...");
            return _ws.GetServerTime(App.Instance.Device.GetCompactDeviceId());
        }

        /// <summary>
        /// Verifica che l'ora del dispositivo non si discosti da quella del server.
        /// </summary>
        public void SyncTime()
        {
            // Returns quietly while a synchronization is active, so no time check happens then.
            if (_working)
                return;
            try
            {
                DateTime srvTime = GetServerTime().ToUniversalTime();
                DateTime devTime = DateTime.Now.ToUniversalTime();
                // Fails when the clocks differ by more than 5 minutes in either direction. Device
                // 10:07 against server 10:00 UTC throws CheckClientTime, while 10:04 passes.
                if (Math.Abs(devTime.Subtract(srvTime).TotalMinutes) > 5)
                    throw new WsException("CheckClientTime");
                SetStatusCompleted();
                // Recorded only after a successful check.
                App.Instance.DatabaseSettings.LastSyncTime = DateTime.UtcNow;
            }
            catch (SoapException ex)
            {
                WsException ex2 = new WsException(ex);
                SetStatusError(ex2);
            }
            catch (System.Net.WebException ex)
            {
                // Wrapped with a generic message and the original as the inner exception. Unlike
                // in DoSynchronize, it stays a WebException.
                SetStatusError(new System.Net.WebException("Connection problems.", ex));
            }
            catch (Exception ex)
            {
                SetStatusError(ex);
            }
            // Recorded errors are rethrown here. There is no suppress option as there is in
            // Synchronize.
            if (LastException != null)
                throw LastException;
        }

        public bool IsObjectSyncronized(BObject objectToCheck)
        {
            // Finds a public field named DtUpdate by reflection, without looking at properties.
            // Returns true when its value is earlier than DT_SYNCHRONIZED_SECURE.
            string fieldToCheck = "DtUpdate";
            Type objType = objectToCheck.GetType();
            FieldInfo fieldInfo =
                objType.GetFields()
                    .Where((FieldInfo f) => f.Name == fieldToCheck)
                    .FirstOrDefault();

            if (fieldInfo == null)
            {
                // Types without such a field throw here. A value that is not a DateTime fails the
                // cast below.
                throw new Exception("Type:" + objectToCheck.GetType().ToString() + " has not dtUpdate ");
            }
            else
            {
                DateTime dtUpdate = (DateTime)fieldInfo.GetValue(objectToCheck);
                // The test is strict "less than", while GetModifiedData sends rows strictly
                // greater than the same value. A DtUpdate exactly equal to DT_SYNCHRONIZED_SECURE
                // is therefore neither sent nor reported as synchronized.
                if (dtUpdate < DT_SYNCHRONIZED_SECURE)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
