// Stands in for the database of the real sync server: one SQLite file (Microsoft.Data.Sqlite) made
// from the device schema that ships with TaltaTor.Core (Schema/schema.sql) plus the server's own
// SRV_* tables, filled from seed.json at first start. Values keep the device's storage conventions
// (AbstractDb): GUID as a 16-byte blob, dates as UTC text 'yyyy-MM-dd HH:mm:ss', bits as 0/1.
// On the server DT_UPDATE is the real time of the last change; it is set to 1980-01-01 only in what
// goes to a device, where that stamp means "synchronized".
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using TaltaTor.Core.Data;

namespace ValvaRex.Server
{
    public sealed class ServerDb : AbstractDb
    {
        public const string Synchronized = "1980-01-01 00:00:00";

        private const string ServerTables =
            "CREATE TABLE IF NOT EXISTS SRV_FILES (UI_MAP UNIQUEIDENTIFIER PRIMARY KEY, ID_ENTITY_TYPE INT, CD_KEY NVARCHAR(100), TX_NAME NVARCHAR(255), TX_DESCRIPTION NVARCHAR(255), TX_MIME_TYPE NVARCHAR(100), TX_CONTAINER NVARCHAR(255), UI_FILE_REF UNIQUEIDENTIFIER, FILE_CONTENT VARBINARY);" +
            "CREATE TABLE IF NOT EXISTS SRV_ADDITIONAL_DATA (UI_DATA UNIQUEIDENTIFIER PRIMARY KEY, ID_ENTITY_TYPE INT, CD_KEY NVARCHAR(100), TX_DESCRIPTION NVARCHAR(255), TX_XML NTEXT);" +
            "CREATE TABLE IF NOT EXISTS SRV_USER_POSITIONS (ID_US BIGINT, TX_EMAIL NVARCHAR(255), FL_LATITUDE REAL, FL_LONGITUDE REAL, DT_TIMESTAMP DATETIME, DT_UPDATE DATETIME);";

        /// <summary>
        /// Every request works on the one connection while holding this.
        /// </summary>
        public readonly object Gate = new object();

        public ServerDb(string path)
        {
            _databaseFilePath = path;
        }

        public static string SchemaPath => Path.Combine(AppContext.BaseDirectory, "Schema", "schema.sql");

        public override bool ExistsDatabase => File.Exists(_databaseFilePath);
        public override int DatabaseFileSize => (int)new FileInfo(_databaseFilePath).Length;
        public override bool SupportsEncryption => false;
        protected override bool IsDatabaseEncrypted() => false;
        protected override DbConnection CreateConnection(string connectionString) => new SqliteConnection(connectionString + ";Pooling=False");
        protected override DbConnection CreateConnection(string connectionString, string password) => CreateConnection(connectionString);
        public override void CreateDatabase() { using (File.Create(_databaseFilePath)) { } }
        public override void DeleteDatabase() => File.Delete(_databaseFilePath);
        public override DbCommand CreateCommand(string cmdText) => new SqliteCommand(cmdText, (SqliteConnection)Connection);
        protected override DbDataAdapter CreateDbDataAdapter(string sql, DbConnection cn) => null;
        protected override DbParameter CreateParameter(string parameterName, DbType parameterType, int parameterSize, string sourceColumn) =>
            new SqliteParameter { ParameterName = parameterName, DbType = parameterType, Size = parameterSize, SourceColumn = sourceColumn };
        protected override string[] GetTablesList() => QueryStringArray("SELECT name FROM sqlite_master WHERE type='table'");
        public override void Compact() => QueryExec("VACUUM");

        /// <summary>
        /// Opens the file, creating it from the schema and the seed when it does not exist yet.
        /// </summary>
        public void Open(string seedPath, DateTime nowUtc)
        {
            bool isNew = !ExistsDatabase;
            if (isNew)
                CreateDatabase();
            Connect();
            if (!isNew)
                return;
            Exec(File.ReadAllText(SchemaPath) + ServerTables);
            Exec("BEGIN");
            Seed(JObject.Parse(File.ReadAllText(seedPath)), nowUtc);
            Exec("COMMIT");
        }

        public static string Text(DateTime utc) => utc.ToString("yyyy-MM-dd HH':'mm':'ss", CultureInfo.InvariantCulture);

        private SqliteCommand Command(string sql, object[] args)
        {
            SqliteCommand cmd = (SqliteCommand)CreateCommand(sql);
            for (int i = 0; i < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], ToDbValue(args[i + 1]));
            return cmd;
        }

        /// <summary>
        /// Runs sql with args given as name, value, name, value...
        /// </summary>
        public int Exec(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The rows of sql, each column typed by its declared SQL type as on the device.
        /// </summary>
        public DataTable Select(string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            using (SqliteCommand cmd = Command(sql, args))
            using (DbDataReader r = cmd.ExecuteReader())
                LoadTable(dt, r);
            return dt;
        }

        public List<string> Columns(string table)
        {
            return Select("SELECT name FROM pragma_table_info(@t)", "@t", table).Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
        }

        /// <summary>
        /// Writes each row of dt into its table, updating the row that has the same key or
        /// UI_SYNC; only the columns of dt that the table has are written.
        /// </summary>
        public void Upsert(DataTable dt)
        {
            List<string> known = Columns(dt.TableName);
            DataColumn[] cols = dt.Columns.Cast<DataColumn>().Where(c => known.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase)).ToArray();
            string sql = "INSERT INTO \"" + dt.TableName + "\" (" + string.Join(", ", cols.Select(c => "\"" + c.ColumnName + "\""))
                + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ") ON CONFLICT DO UPDATE SET "
                + string.Join(", ", cols.Select(c => "\"" + c.ColumnName + "\" = excluded.\"" + c.ColumnName + "\""));
            foreach (DataRow dr in dt.Rows)
                Exec(sql, cols.SelectMany((c, i) => new object[] { "@p" + i, dr[c] }).ToArray());
        }

        public static string[] HashPassword(string password, byte[] salt = null)
        {
            salt = salt ?? RandomNumberGenerator.GetBytes(16);
            byte[] hash = Rfc2898DeriveBytes.Pbkdf2(password ?? string.Empty, salt, 10000, HashAlgorithmName.SHA256, 32);
            return new[] { Convert.ToBase64String(hash), Convert.ToBase64String(salt) };
        }

        /// <summary>
        /// Seed format: { "TABLE": [ { "COLUMN": value, ... } ] }. A value is read by the column's
        /// declared type: GUID text, date text ("today HH:mm" is today at that local time), base64
        /// for binary. "PASSWORD" is stored hashed; UI_SYNC, DT_INSERT and DT_UPDATE are filled
        /// when absent.
        /// </summary>
        private void Seed(JObject seed, DateTime nowUtc)
        {
            foreach (JProperty table in seed.Properties())
            {
                Dictionary<string, string> types = Select("SELECT name, type FROM pragma_table_info(@t)", "@t", table.Name).Rows.Cast<DataRow>()
                    .ToDictionary(r => (string)r[0], r => ((string)r[1]).ToUpperInvariant());
                foreach (JObject row in table.Value.Children<JObject>())
                {
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    foreach (JProperty cell in row.Properties())
                    {
                        if (cell.Name == "PASSWORD")
                        {
                            string[] hash = HashPassword((string)cell.Value);
                            values["TX_PASSWORD"] = hash[0];
                            values["TX_PSW_SALT"] = hash[1];
                        }
                        else
                        {
                            values[cell.Name] = SeedValue(types[cell.Name], cell.Value);
                        }
                    }
                    foreach (string col in new[] { "DT_INSERT", "DT_UPDATE" })
                        if (types.ContainsKey(col) && !values.ContainsKey(col))
                            values[col] = Text(nowUtc);
                    if (types.ContainsKey("UI_SYNC") && !values.ContainsKey("UI_SYNC"))
                        values["UI_SYNC"] = Guid.NewGuid().ToByteArray();
                    List<string> names = values.Keys.ToList();
                    Exec("INSERT INTO \"" + table.Name + "\" (" + string.Join(", ", names.Select(n => "\"" + n + "\"")) + ") VALUES ("
                        + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")",
                        names.SelectMany((n, i) => new object[] { "@p" + i, values[n] }).ToArray());
                }
            }
        }

        private static object SeedValue(string type, JToken value)
        {
            if (value.Type == JTokenType.Null)
                return DBNull.Value;
            if (type.StartsWith("UNIQUEIDENTIFIER"))
                return Guid.Parse((string)value).ToByteArray();
            if (type.StartsWith("VARBINARY"))
                return Convert.FromBase64String((string)value);
            if (type.StartsWith("BIT"))
                return (bool)value ? 1 : 0;
            if (type.StartsWith("DATETIME"))
            {
                string s = (string)value;
                DateTime dt = s.StartsWith("today ")
                    ? DateTime.Today.Add(TimeSpan.Parse(s.Substring(6), CultureInfo.InvariantCulture)).ToUniversalTime()
                    : DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                return Text(dt);
            }
            return ((JValue)value).Value;
        }
    }
}
