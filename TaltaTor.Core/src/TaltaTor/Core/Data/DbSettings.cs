/*
 * Keeps key/value system settings in an in-memory Hashtable backed by a two-column SETTINGS table.
 * The constructor fills the cache from the table, or creates the table when it is absent. After
 * that, property getters read only the cache, while each setter updates the cache and writes that
 * single row to the database. Dates are stored as invariant-culture text: local-time properties
 * use a format with an offset, and server-time and sync-time properties use one without an offset,
 * which the getters return as Kind Utc. SaveSystemInfo rewrites the whole table from the cache.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using TaltaTor.Core.Authentication;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Logging;
using TaltaTor.Core.VB;
using System.Data.Common;

namespace TaltaTor.Core.Data
{
    public class DbSettings : ISystemInfo
    {
        /// <summary>
        /// Taken only while LoadSettings reads the table.
        /// </summary>
        readonly object Lock = new object();
        private IDb _db;
        /// <summary>
        /// Cache of SETTINGS rows. The default Hashtable compares keys case-sensitively, and a NULL
        /// V column is held as an empty string.
        /// </summary>
        private Hashtable _settings;

        private const string SETTINGS_TABLE = "SETTINGS";
        /// <summary>
        /// Seven fractional digits plus the UTC offset of the value, formatted with the invariant
        /// culture so the text parses back the same on any device locale.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:ss.fffffffzzzzzz";
        /// <summary>
        /// Same layout without an offset; the bool overloads use it for values that the getters
        /// mark as UTC.
        /// </summary>
        private const string DATE_TIME_FORMAT_UTC = "yyyy-MM-ddTHH:mm:ss.fffffff";

        public DbSettings(IDb db)
        {
            _db = db;
            // The cache reflects the table only as of construction; rows changed in SETTINGS
            // afterwards by other code are not seen.
            LoadSettings();
        }

        private void LoadSettings()
        {
            App.Instance.SerilogLogger.Advanced("AdvancedLogDbSettings: Start");

            App.Instance.SerilogLogger.Advanced(string.Format("AdvancedLogDbSettings: [ExistsSettingsTable: {0}]", ExistsSettingsTable));

            _settings = new Hashtable();
            if (ExistsSettingsTable)
            {
                App.Instance.SerilogLogger.Advanced("AdvancedLogDbSettings: [lock table: SETTINGS]");

                lock (Lock)
                {
                    App.Instance.SerilogLogger.Advanced("AdvancedLogDbSettings: [Read from table: SETTINGS]");

                    // Hashtable.Add throws on a repeated K. The unique index that
                    // CreateTableFromDataTable puts on K keeps a table it created from holding
                    // one.
                    var rd = _db.QueryReader("SELECT K, V FROM SETTINGS", CommandBehavior.SequentialAccess);
                    while (rd.Read())
                    {
                        _settings.Add(QueryFormatUtility.RNT(rd[0], string.Empty), QueryFormatUtility.RNT(rd[1], string.Empty));
                    }
                    rd.Close();
                }
            }
            else
            {
                App.Instance.SerilogLogger.Advanced("AdvancedLogDbSettings: CreateSettingsTable");

                // A new table is empty, so every getter returns its empty string or
                // DateTime.MinValue default until a setter runs.
                CreateSettingsTable();
            }

            App.Instance.SerilogLogger.Advanced("AdvancedLogDbSettings: End");
        }

        private void CreateSettingsTable()
        {
            // Create Table
            var t = new DataTable(SETTINGS_TABLE);
            t.Columns.Add("K", typeof(string)).MaxLength = 50;
            t.Columns.Add("V", typeof(string)).MaxLength = 200;

            // Create PrimaryKeys
            t.PrimaryKey = new DataColumn[] { t.Columns["K"] };

            // For this DataTable the statements are CREATE TABLE IF NOT EXISTS SETTINGS ("K"
            // nvarchar(50) NOT NULL,"V" nvarchar(200)) and a unique index idx_SETTINGS on "K".
            CreateTableFromDataTable(t);
        }

        private bool ExistsSettingsTable
        {
            get
            {
                return _db.ExistsTable(SETTINGS_TABLE);
            }
        }

        /// <summary>
        /// Deletes every row, then inserts one per cache key. Q turns an empty value into NULL,
        /// which the nullable V column accepts and LoadSettings reads back as an empty string.
        /// </summary>
        public void SaveSystemInfo()
        {
            if (!ExistsSettingsTable)
            {
                CreateSettingsTable();
            }

            _db.QueryExec("DELETE FROM SETTINGS");
            foreach (string sName in _settings.Keys)
            {
                _db.QueryExec("INSERT INTO SETTINGS (K, V) VALUES (" + QueryFormatUtility.Q(sName) + ", " + QueryFormatUtility.Q(_settings[sName]) + ")");
            }
        }

        /// <summary>
        /// Writes one row as an upsert: checks whether the key exists, then runs an UPDATE or an
        /// INSERT. App.Instance.Db's named lock is held across both steps so the check and the
        /// write are not split, and finally releases it even if a query throws.
        /// </summary>
        private void SaveSetting(string settingName, string settingValue)
        {
            if (!ExistsSettingsTable)
            {
                CreateSettingsTable();
            }

            try
            {
                App.Instance.Db.EnterLock("SaveSetting");

                if (_db.QueryExists("SELECT K FROM SETTINGS WHERE K = " + QueryFormatUtility.Q(settingName)))
                {
                    _db.QueryExec("UPDATE SETTINGS SET V = " + QueryFormatUtility.Q(settingValue) + " WHERE K = " + QueryFormatUtility.Q(settingName));
                }
                else
                {
                    _db.QueryExec("INSERT INTO SETTINGS (K, V) VALUES (" + QueryFormatUtility.Q(settingName) + ", " + QueryFormatUtility.Q(settingValue) + ")");
                }

            }
            finally
            {
                App.Instance.Db.ExitLock();
            }
        }

        private string GetValue(string settingName)
        {
            return VBConvert.ToString(_settings[settingName]);
        }

        /// <summary>
        /// The cache is updated before the database write, so if SaveSetting throws, the in-memory
        /// value has already changed.
        /// </summary>
        private void SetValue(string settingName, string value)
        {
            _settings[settingName] = value;

            SaveSetting(settingName, value);
        }

        private string DateToString(DateTime d)
        {
            return d.ToString(DATE_TIME_FORMAT, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Text starting with the year-one date returns DateTime.MinValue without parsing, so the
        /// MinValue sentinel written by DateToString reads back exactly. Any other text must match
        /// DATE_TIME_FORMAT, or ParseExact throws FormatException.
        /// </summary>
        private DateTime StringToDate(string s)
        {
            if (s.StartsWith("0001-01-01"))
            {
                return DateTime.MinValue;
            }
            return DateTime.ParseExact(s, DATE_TIME_FORMAT, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// The utc argument only selects this overload. The value is formatted as it is, with no
        /// conversion, so the stored text means UTC only when a UTC time is passed in.
        /// </summary>
        private string DateToString(DateTime d, bool utc)
        {
            return d.ToString(DATE_TIME_FORMAT_UTC, DateTimeFormatInfo.InvariantInfo);
        }

        private DateTime StringToDate(string s, bool utc)
        {
            if (s.StartsWith("0001-01-01"))
            {
                return DateTime.MinValue;
            }
            return DateTime.ParseExact(s, DATE_TIME_FORMAT_UTC, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// False while LAST_SYNC_SERVER_TIME is missing or empty, because LastSync then returns
        /// DateTime.MinValue.
        /// </summary>
        public bool IsDbInitialized
        {
            get
            {
                return LastSync != DateTime.MinValue;
            }
        }

        public string SyncVersion
        {
            get
            {
                // A null or empty stored value is returned as an empty string.
                string sValue = GetValue("PDA_SYNC_VERSION");
                if (string.IsNullOrEmpty(sValue))
                {
                    return "";
                }
                return sValue;
            }
            set
            {
                SetValue("PDA_SYNC_VERSION", value);
            }
        }

        public string Store
        {
            get
            {
                string sValue = GetValue("PDA_STORE");
                if (string.IsNullOrEmpty(sValue))
                {
                    return "";
                }
                return sValue;
            }
            set
            {
                SetValue("PDA_STORE", value);
            }
        }

        public DateTime LastSync
        {
            get
            {
                string sValue = GetValue("LAST_SYNC_SERVER_TIME");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                // The stored text has no offset, so SpecifyKind marks the parsed time as UTC
                // without shifting it.
                return DateTime.SpecifyKind(StringToDate(sValue, true), DateTimeKind.Utc);
            }
            set
            {
                SetValue("LAST_SYNC_SERVER_TIME", DateToString(value, true));
            }
        }

        public DateTime LastFullSync
        {
            get
            {
                string sValue = GetValue("LAST_FULL_SYNC_SERVER_TIME");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return DateTime.SpecifyKind(StringToDate(sValue, true), DateTimeKind.Utc);
            }
            set
            {
                SetValue("LAST_FULL_SYNC_SERVER_TIME", DateToString(value, true));
            }
        }

        public DateTime LastPostLoginClear
        {
            get
            {
                string sValue = GetValue("LAST_POST_LOGIN_CLEAR");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return DateTime.SpecifyKind(StringToDate(sValue, true), DateTimeKind.Utc);
            }
            set
            {
                SetValue("LAST_POST_LOGIN_CLEAR", DateToString(value, true));
            }
        }

        public DateTime LastSyncTime
        {
            get
            {
                string sValue = GetValue("LAST_SYNC_TIME");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return DateTime.SpecifyKind(StringToDate(sValue, true), DateTimeKind.Utc);
            }
            set
            {
                SetValue("LAST_SYNC_TIME", DateToString(value, true));
            }
        }

        public DateTime LastSyncLocalTime
        {
            get
            {
                string sValue = GetValue("LAST_SYNC_LOCAL_TIME");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                // Local-time properties use the offset format. ParseExact applies the stored
                // offset and returns the time converted to the device's local zone.
                return StringToDate(sValue);
            }
            set
            {
                SetValue("LAST_SYNC_LOCAL_TIME", DateToString(value));
            }
        }

        public DateTime LastSyncTryLocalTime
        {
            get
            {
                string sValue = GetValue("LAST_SYNC_TRY");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return StringToDate(sValue);
            }
            set
            {
                SetValue("LAST_SYNC_TRY", DateToString(value));
            }
        }

        public DateTime LastLoginTime
        {
            get
            {
                string sValue = GetValue("LAST_LOG_TIME");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return StringToDate(sValue);
            }
            set
            {
                SetValue("LAST_LOG_TIME", DateToString(value));
            }
        }

        public string LastUserName
        {
            get
            {
                return GetValue("LAST_USER_NAME");
            }
            set
            {
                SetValue("LAST_USER_NAME", value);
            }
        }

        public string Token
        {
            get
            {
                // The cache and the table hold only the encrypted text. Each read decrypts it
                // again, and each write encrypts the new value before SetValue.
                return new AuthenticationManager().Decrypt(GetValue("TOKEN"));
            }
            set
            {
                SetValue("TOKEN", new AuthenticationManager().Encrypt(value));
            }
        }

        public string SwVersionOfLastSync
        {
            get
            {
                return GetValue("SW_VERSION_OF_LAST_SYNC");
            }
            set
            {
                SetValue("SW_VERSION_OF_LAST_SYNC", value);
            }
        }

        public DateTime LastCompact
        {
            get
            {
                string sValue = GetValue("LAST_COMPACT");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return StringToDate(sValue);
            }
            set
            {
                SetValue("LAST_COMPACT", DateToString(value));
            }
        }

        public DateTime LastCleanup
        {
            get
            {
                string sValue = GetValue("LAST_CLEANUP");
                if (string.IsNullOrEmpty(sValue))
                {
                    return DateTime.MinValue;
                }
                return StringToDate(sValue);
            }
            set
            {
                SetValue("LAST_CLEANUP", DateToString(value));
            }
        }

        public string IMSI
        {
            get
            {
                return GetValue("IMSI");
            }
            set
            {
                SetValue("IMSI", value);
            }
        }

        public string IMEI
        {
            get
            {
                return GetValue("IMEI");
            }
            set
            {
                SetValue("IMEI", value);
            }
        }

        public string PhoneNumber
        {
            get
            {
                return GetValue("PHONE");
            }
            set
            {
                SetValue("PHONE", value);
            }
        }

        // Create the SQLite table from a table ddl definition
        // creates also the primary keys
        private void CreateTableFromDataTable(DataTable dt)
        {

            ArrayList pk = new ArrayList(dt.PrimaryKey);
            StringBuilder sb = new StringBuilder();

            // IF NOT EXISTS makes the table statement do nothing when SETTINGS already exists.
            sb.Append("CREATE TABLE IF NOT EXISTS " + dt.TableName + " (");
            DataColumn c = null;
            foreach (DataColumn c_loopVariable in dt.Columns)
            {
                c = c_loopVariable;
                sb.Append("\"" + c.ColumnName + "\" " + GetColumnTypeString(c));
                // Primary-key columns get NOT NULL even when AllowDBNull is true.
                if ((pk.Contains(c)) || (!c.AllowDBNull))
                {
                    sb.Append(" NOT NULL");
                }
                sb.Append(",");
            }

            string sSql = sb.ToString();
            // Removes the comma after the last column and closes the column list.
            sSql = sSql.Substring(0, sSql.Length - 1) + ")";

            App.Instance.Db.QueryExec(sSql);
            App.Instance.Logger.Write(sSql, LogType.Sync, LogLevel.Verbose);

            if (pk.Count > 0)
            {

                sb = new StringBuilder();
                // The primary key becomes a unique index named idx_ plus the table name, listing
                // the key columns in order.
                sb.Append("CREATE UNIQUE INDEX idx_" + dt.TableName + " ON " + dt.TableName + "(");

                c = null;
                foreach (DataColumn c_loopVariable in dt.PrimaryKey)
                {
                    c = c_loopVariable;
                    sb.Append("\"" + c.ColumnName + "\",");
                }

                sSql = sb.ToString();
                sSql = sSql.Substring(0, sSql.Length - 1) + ")";

                App.Instance.Db.QueryExec(sSql);
                App.Instance.Logger.Write(sSql, LogType.Sync, LogLevel.Verbose);
            }
        }


        //Map a DotNet primitive type to a SQLite type
        private string GetColumnTypeString(DataColumn dc)
        {
            // Matches on the lower-cased CLR type name, so System.Byte[] arrives as "byte[]" and
            // System.Int64 as "int64". Any type not listed throws GenericException.
            switch (dc.DataType.Name.ToLower())
            {
                case "string":
                    // String columns need an explicit MaxLength, and DataColumn's default of -1
                    // throws here. A MaxLength below 512 gives nvarchar(n), so 200 becomes
                    // nvarchar(200); 512 and above gives ntext.
                    if (dc.MaxLength < 1)
                    {
                        throw new GenericException("Column " + dc.Table.TableName + "." + dc.ColumnName + " is nvarchar and does not have the maxlength", "$000 000 000 101");
                    }

                    if (dc.MaxLength < 512)
                    {
                        return "nvarchar(" + dc.MaxLength.ToString() + ")";
                    }

                    return "ntext";
                case "single":
                case "double":
                case "decimal":
                    return "float";
                case "int":
                case "int32":
                case "int16":
                    return "int";
                case "int64":
                    return "bigint";
                case "bool":
                case "boolean":
                    return "bit";
                case "datetime":
                    return "datetime";
                case "byte[]":
                    return "image";
                case "guid":
                    return "uniqueidentifier";
                default:
                    throw new GenericException("Unable to find compatible type for " + dc.Table.TableName + "." + dc.ColumnName + " (" + dc.DataType.Name + ")", "$000 000 000 102");
            }
        }
    }
}
