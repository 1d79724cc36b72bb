// Stands in for the server side of the sync service (TaltaTor.Core.WS.Sync is its client): checks
// the caller, applies the rows the device sent, and answers with what changed since its last sync,
// or with a download id for a whole database when it asks for (or needs) a full sync.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using TaltaTor.Core.Sync;
using TaltaTor.Core.WS;
using ValvaRex.Enums.Model;

namespace ValvaRex.Server
{
    /// <summary>
    /// A fault the device recognizes by its code (Synchronizer turns it into a WsException).
    /// </summary>
    public sealed class SyncFault : Exception
    {
        public SyncFault(string code, string message) : base(message)
        {
            Code = code;
        }

        public string Code { get; }
    }

    public sealed class SyncService
    {
        private const string Deleted = "SYS10_SYNC_DELETED";

        /// <summary>
        /// The tables a device sends (Synchronizer.GetTablesPolicy); it may write no other.
        /// </summary>
        private static readonly HashSet<string> DeviceTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ADM01_USERS", "SYS05_TRANSLATIONS", "SYS12_PDA_LOG", "EVT01_EVENTS", "WFL11_INSTANCES", "WFL12_INSTANCES_STEPS",
            "WFL13_INSTANCES_REFS", "WFL14_INSTANCES_VARIABLES", "WFL19_INSTANCES_USERS_LISTS_CHANGES"
        };

        private static readonly string[] Secrets = { "TX_PASSWORD", "TX_PSW_SALT", "TX_OLD_PASSWORDS" };

        private readonly ServerDb _Db;
        private readonly TimeProvider _Clock;
        private readonly Version _MinSwVersion;
        private readonly ConcurrentDictionary<string, Tuple<long, string>> _Downloads = new ConcurrentDictionary<string, Tuple<long, string>>();

        public SyncService(ServerDb db, TimeProvider clock, string minSwVersion)
        {
            _Db = db;
            _Clock = clock;
            _MinSwVersion = TryParseVersion(minSwVersion, out Version v) ? v : new Version(0, 0);
        }

        // The app sends its version code, a bare number ("12"), read as 12.0.
        private static bool TryParseVersion(string s, out Version v) => Version.TryParse(s != null && s.IndexOf('.') < 0 ? s + ".0" : s, out v);

        public DateTime Now
        {
            get
            {
                DateTime now = _Clock.GetUtcNow().UtcDateTime;
                return new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// The id of the enabled user with these credentials and at least one active center.
        /// </summary>
        public long CheckUser(string email, string password)
        {
            lock (_Db.Gate)
            {
                DataTable users = _Db.Select("SELECT ID_US, TX_PASSWORD, TX_PSW_SALT, IS_ENABLED, IS_LOCKED FROM ADM01_USERS WHERE lower(TX_EMAIL) = lower(@e)", "@e", email ?? "");
                if (users.Rows.Count == 0)
                    throw new SyncFault("UnknownUser", "Unknown user");
                DataRow u = users.Rows[0];
                string salt = u["TX_PSW_SALT"] as string;
                if (string.IsNullOrEmpty(salt) || ServerDb.HashPassword(password, Convert.FromBase64String(salt))[0] != u["TX_PASSWORD"] as string)
                    throw new SyncFault("WrongPassword", "Wrong password");
                if (!(u["IS_ENABLED"] is bool && (bool)u["IS_ENABLED"]) || (u["IS_LOCKED"] is bool && (bool)u["IS_LOCKED"]))
                    throw new SyncFault("NoGrants", "User disabled");
                long idUs = (long)u["ID_US"];
                if (_Db.Select("SELECT 1 FROM " + Filters.Centers("") , "@us", idUs).Rows.Count == 0)
                    throw new SyncFault("NoActiveCenters", "The user has no active center");
                return idUs;
            }
        }

        public SyncData CallSync(CallSyncRequest request)
        {
            AuthInfo auth = request.Auth ?? new AuthInfo();
            long idUs = CheckUser(auth.UserName, auth.Password);
            if (!TryParseVersion(auth.SwVersion, out Version sw) || sw < _MinSwVersion)
                throw new SyncFault("WrongVersion", "Version " + auth.SwVersion + " is no longer supported");
            SyncData data = request.Data ?? new SyncData();
            Dictionary<string, string> param = (data.Params ?? new Param[0]).Where(p => p.Key != null).GroupBy(p => p.Key).ToDictionary(g => g.Key, g => g.First().Value);
            DateTime now = Now;
            if (param.TryGetValue(TPdaParam.PDA_TIME.ToString(), out string pdaTime)
                && DateTimeOffset.TryParse(pdaTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset deviceTime)
                && Math.Abs((deviceTime.UtcDateTime - now).TotalMinutes) > 5)
                throw new SyncFault("CheckClientTime", "The device clock is off");

            DateTime lastSync = data.LastSync.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(data.LastSync, DateTimeKind.Utc) : data.LastSync.ToUniversalTime();
            bool isFull = request.IsFullSync || lastSync.Year <= 1980;
            SyncData reply = new SyncData { LastSync = now, YData = new ydataset { tables = new ytable[0] } };
            lock (_Db.Gate)
            {
                _Db.Exec("BEGIN");
                try
                {
                    Apply(data.YData, idUs, now);
                    _Db.Exec("COMMIT");
                }
                catch (Exception ex)
                {
                    _Db.Exec("ROLLBACK");
                    throw new SyncFault("SyncError", ex.Message);
                }
                if (!isFull)
                    reply.YData = Changes(idUs, lastSync);
            }
            List<Param> answer = new List<Param>
            {
                new Param { Key = TPdaParam.IS_FULL_SYNC.ToString(), Value = isFull.ToString() },
                new Param { Key = TPdaParam.PDA_SYNC_VERSION.ToString(), Value = param.TryGetValue(TPdaParam.PDA_SYNC_VERSION.ToString(), out string v) ? v : "" },
                new Param { Key = TPdaParam.PDA_STORE.ToString(), Value = param.TryGetValue(TPdaParam.PDA_STORE.ToString(), out string s) ? s : "" }
            };
            if (isFull)
            {
                string id = Guid.NewGuid().ToString("N");
                _Downloads[id] = Tuple.Create(idUs, auth.IdPda);
                answer.Add(new Param { Key = TPdaParam.BINARY_FULL_SYNC_DOWNLOAD_ID.ToString(), Value = id });
            }
            reply.Params = answer.ToArray();
            return reply;
        }

        /// <summary>
        /// Writes the device's rows and deletions; each changed row is stamped with the server time.
        /// </summary>
        private void Apply(ydataset yData, long idUs, DateTime now)
        {
            if (yData == null || yData.tables == null)
                return;
            foreach (ytable t in yData.tables)
            {
                if (string.Equals(t.name, Deleted, StringComparison.OrdinalIgnoreCase))
                {
                    YConverter.ycol[] cols = YConverter.GetColumns(t);
                    foreach (string row in t.rows ?? new string[0])
                    {
                        object[] cells = YConverter.GetRow(cols, row);
                        string table = Convert.ToString(cells[YConverter.GetColumnIndex(cols, "CD_TABLE_NAME")]);
                        Guid uiSync = (Guid)cells[YConverter.GetColumnIndex(cols, "UI_SYNC")];
                        if (!DeviceTables.Contains(table))
                            continue;
                        _Db.Exec("DELETE FROM \"" + table.ToUpperInvariant() + "\" WHERE UI_SYNC = @u", "@u", uiSync);
                        _Db.Exec("INSERT OR REPLACE INTO SYS10_SYNC_DELETED (CD_TABLE_NAME, DT_DELETE, ID_US_DELETE, UI_SYNC) VALUES (@t, @d, @us, @u)",
                            "@t", table.ToUpperInvariant(), "@d", now, "@us", idUs, "@u", uiSync);
                    }
                }
                else if (DeviceTables.Contains(t.name))
                {
                    DataTable dt = YConverter.ConvertFromY(t);
                    dt.TableName = t.name.ToUpperInvariant();
                    foreach (string secret in Secrets)
                        if (dt.Columns.Contains(secret))
                            dt.Columns.Remove(secret);
                    if (dt.Columns.Contains("DT_UPDATE"))
                        foreach (DataRow dr in dt.Rows)
                            dr["DT_UPDATE"] = ServerDb.Text(now);
                    _Db.Upsert(dt);
                }
            }
        }

        /// <summary>
        /// The user's rows changed since lastSync (stamped as synchronized for the device) and the
        /// rows deleted since then.
        /// </summary>
        private ydataset Changes(long idUs, DateTime lastSync)
        {
            DataSet ds = new DataSet();
            foreach (string table in _Db.QueryStringArray("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name"))
            {
                List<string> cols = _Db.Columns(table);
                string filter = Filters.Where(table, cols, "");
                if (filter == null || !cols.Contains("DT_UPDATE") || !cols.Contains("UI_SYNC"))
                    continue;
                DataTable dt = _Db.Select("SELECT * FROM \"" + table + "\" WHERE DT_UPDATE >= @since AND " + filter, "@since", ServerDb.Text(lastSync), "@us", idUs);
                if (dt.Rows.Count == 0)
                    continue;
                dt.TableName = table;
                ForDevice(dt);
                ds.Tables.Add(dt);
            }
            DataTable deleted = _Db.Select("SELECT * FROM SYS10_SYNC_DELETED WHERE DT_DELETE >= @since", "@since", ServerDb.Text(lastSync));
            if (deleted.Rows.Count > 0)
            {
                deleted.TableName = Deleted;
                ds.Tables.Add(deleted);
            }
            return YConverter.ConvertToY(ds, false);
        }

        private static void ForDevice(DataTable dt)
        {
            foreach (string secret in Secrets)
                if (dt.Columns.Contains(secret))
                    foreach (DataRow dr in dt.Rows)
                        dr[secret] = DBNull.Value;
            if (dt.Columns.Contains("DT_UPDATE"))
                foreach (DataRow dr in dt.Rows)
                    dr["DT_UPDATE"] = new DateTime(1980, 1, 1);
        }

        /// <summary>
        /// A whole database for the device of a pending full sync: the schema and the user's rows.
        /// </summary>
        public byte[] Download(string src, string id)
        {
            if (id == null || !_Downloads.TryRemove(id, out Tuple<long, string> pending))
                return null;
            if (!string.Equals(pending.Item2 ?? "", src ?? "", StringComparison.Ordinal))
                return null;
            string path = Path.Combine(Path.GetTempPath(), "srv-download-" + id + ".sd3");
            try
            {
                lock (_Db.Gate)
                {
                    using (SqliteConnection cn = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
                    {
                        cn.Open();
                        Run(cn, System.IO.File.ReadAllText(ServerDb.SchemaPath));
                        Run(cn, "ATTACH DATABASE @f AS src", "@f", _Db.DatabaseFilePath);
                        Run(cn, "BEGIN");
                        List<string> tables = new List<string>();
                        using (SqliteCommand cmd = new SqliteCommand("SELECT name FROM main.sqlite_master WHERE type = 'table'", cn))
                        using (SqliteDataReader r = cmd.ExecuteReader())
                            while (r.Read())
                                tables.Add(r.GetString(0));
                        foreach (string table in tables)
                        {
                            List<string> cols = _Db.Columns(table);
                            string filter = Filters.Where(table, cols, "src.");
                            if (filter == null)
                                continue;
                            string list = string.Join(", ", cols.Select(c => "\"" + c + "\""));
                            Run(cn, "INSERT INTO main.\"" + table + "\" (" + list + ") SELECT " + list + " FROM src.\"" + table + "\" WHERE " + filter, "@us", pending.Item1);
                            if (cols.Contains("DT_UPDATE"))
                                Run(cn, "UPDATE main.\"" + table + "\" SET DT_UPDATE = @d", "@d", ServerDb.Synchronized);
                        }
                        Run(cn, "UPDATE main.ADM01_USERS SET " + string.Join(", ", Secrets.Select(s => s + " = NULL")));
                        Run(cn, "COMMIT");
                        Run(cn, "DETACH DATABASE src");
                    }
                }
                return System.IO.File.ReadAllBytes(path);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        private static void Run(SqliteConnection cn, string sql, params object[] args)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, cn))
            {
                for (int i = 0; i < args.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Which rows of a table belong to the user @us: those of the centers where the user has an
    /// active role, of the models of those centers and of the user's instances; null for the
    /// tables that never go to a device.
    /// </summary>
    public static class Filters
    {
        public static string Centers(string p) =>
            "(SELECT R.ID_CENTER FROM " + p + "ADM02_USERS_ROLES_CENTERS R INNER JOIN " + p + "ARC02_CENTERS C ON C.ID_CENTER = R.ID_CENTER"
            + " WHERE R.ID_US = @us AND R.IS_ENABLED = 1 AND R.IS_ACTIVATED = 1 AND C.IS_ENABLED = 1)";

        public static string Where(string table, ICollection<string> cols, string p)
        {
            string centers = Centers(p);
            string models = "(SELECT ID_MODEL FROM " + p + "WFL01_MODELS WHERE ID_CENTER IN " + centers + ")";
            string revisions = "(SELECT ID_MODEL_REV FROM " + p + "WFL02_MODELS_REVISIONS WHERE ID_MODEL IN " + models + ")";
            string instances = "(SELECT UI_INSTANCE FROM " + p + "WFL11_INSTANCES WHERE ID_MODEL_REV IN " + revisions
                + " AND (ID_US_OPERATOR IS NULL OR ID_US_OPERATOR = @us))";
            switch (table.ToUpperInvariant())
            {
                case "SYS10_SYNC_DELETED":
                case "SYS12_PDA_LOG":
                    return null;
                case "ADM01_USERS":
                    return "ID_US IN (SELECT ID_US FROM " + p + "ADM02_USERS_ROLES_CENTERS WHERE ID_CENTER IN " + centers + ")";
                case "ADM02_USERS_ROLES_CENTERS":
                    return "ID_US = @us";
                case "WFL02_MODELS_REVISIONS":
                    return "ID_MODEL IN " + models;
            }
            if (table.StartsWith("SRV_", StringComparison.OrdinalIgnoreCase))
                return null;
            List<string> parts = new List<string>();
            foreach (string col in new[] { "ID_CENTER", "ID_MAIN_CENTER" })
                if (cols.Contains(col))
                    parts.Add("(" + col + " IS NULL OR " + col + " IN " + centers + ")");
            if (cols.Contains("ID_US"))
                parts.Add("(ID_US IS NULL OR ID_US = @us)");
            if (cols.Contains("ID_USER"))
                parts.Add("ID_USER = @us");
            if (cols.Contains("UI_INSTANCE"))
                parts.Add("(UI_INSTANCE IS NULL OR UI_INSTANCE IN " + instances + ")");
            else if (cols.Contains("ID_MODEL_REV"))
                parts.Add("ID_MODEL_REV IN " + revisions);
            if (cols.Contains("ID_MODEL") && !cols.Contains("ID_CENTER"))
                parts.Add("(ID_MODEL IS NULL OR ID_MODEL IN " + models + ")");
            return parts.Count == 0 ? "1 = 1" : string.Join(" AND ", parts);
        }
    }
}
