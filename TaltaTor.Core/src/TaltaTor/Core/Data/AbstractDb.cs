/*
 * Holds one ADO.NET connection and, at most, one transaction; every query passes through
 * NewCommand, which checks that the connection is open and attaches the current transaction to the
 * command. Values are converted by ToDbValue on the way in and ToClrValue on the way out, and
 * reader-built tables get their column types from TypeOfDeclared. A single monitor, _dbLock, is
 * taken by each statement and also by EnterLock, so a thread holding EnterLock keeps other
 * threads' statements waiting while its own still run, because the monitor is reentrant. Connect
 * must come before any query or transaction, and Disconnect rolls back whatever is still open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading;
using TaltaTor.Core.Base.Exceptions;

namespace TaltaTor.Core.Data
{
    /// <summary>
    /// IDb over one ADO.NET connection to the local database file. A provider subclass supplies
    /// the connection, commands, parameters and the file handling.
    /// Values are stored as QueryFormatUtility.Q writes them: GUID as a 16-byte blob, dates as UTC
    /// text 'yyyy-MM-dd HH:mm:ss', bool as 0/1. Every statement runs inside the open transaction,
    /// if any; statements are serialized on the connection.
    /// </summary>
    public abstract class AbstractDb : IDb, IDisposable
    {
        /// <summary>
        /// This class only reads it: ConnectionString and DatabaseFilePath are built from it.
        /// </summary>
        protected string _databaseFilePath;

        private DbConnection _connection;
        /// <summary>
        /// NewCommand attaches this to every command, so while it is set all statements from all
        /// threads join the same transaction.
        /// </summary>
        private DbTransaction _transaction;
        /// <summary>
        /// Kept only so that a second BeginTransaction can name the caller that opened the first.
        /// </summary>
        private string _transactionLocation;
        /// <summary>
        /// The same object serves the lock statements and Monitor.Enter in EnterLock, which is why
        /// the two exclude each other.
        /// </summary>
        private readonly object _dbLock = new object();
        private string _lockLocation;
        /// <summary>
        /// Counts nested EnterLock calls of the owning thread; it is changed only while that thread
        /// holds the monitor.
        /// </summary>
        private int _lockCount;

        #region -------------------------------------------------- Provider hooks

        public abstract bool ExistsDatabase { get; }

        public abstract int DatabaseFileSize { get; }

        public abstract bool SupportsEncryption { get; }

        protected abstract DbConnection CreateConnection(string connectionString);

        /// <summary>
        /// Connect picks this overload when IsDatabaseEncrypted returns true, passing
        /// DatabasePassword.
        /// </summary>
        protected abstract DbConnection CreateConnection(string connectionString, string Password);

        protected abstract bool IsDatabaseEncrypted();

        public abstract void CreateDatabase();

        public abstract void DeleteDatabase();

        public abstract DbCommand CreateCommand(string cmdText);

        /// <summary>
        /// A provider without a data adapter returns null: tables are then read from a data reader.
        /// </summary>
        protected abstract DbDataAdapter CreateDbDataAdapter(string sql, DbConnection cn);

        /// <summary>
        /// Called only through NewParameter, which sets the value afterwards.
        /// </summary>
        protected abstract DbParameter CreateParameter(string parameterName, DbType parameterType, int parameterSize, string sourceColumn);

        protected abstract string[] GetTablesList();

        public abstract void Compact();

        /// <summary>
        /// Password of an encrypted database; none by default.
        /// </summary>
        protected virtual string DatabasePassword
        {
            get { return null; }
        }

        protected virtual string ConnectionString
        {
            // A null file path gives "Data Source=" with nothing after it.
            get { return "Data Source=" + _databaseFilePath; }
        }

        #endregion
        #region -------------------------------------------------- State

        public string DatabaseFilePath
        {
            get { return _databaseFilePath; }
        }

        protected DbConnection Connection
        {
            get { return _connection; }
        }

        public bool IsConnected
        {
            // A connection object that the provider has closed counts as disconnected, so Connect
            // will open a new one.
            get { return _connection != null && _connection.State == ConnectionState.Open; }
        }

        public bool IsLocked
        {
            get { return _lockCount > 0; }
        }

        public bool IsTransactionAlive
        {
            get { return _transaction != null; }
        }

        #endregion
        #region -------------------------------------------------- Connection

        public void Connect()
        {
            lock (_dbLock)
            {
                if (IsConnected)
                    return;
                // Whether the file is encrypted decides which CreateConnection overload runs, and
                // with it whether the password is passed.
                DbConnection cn = IsDatabaseEncrypted()
                    ? CreateConnection(ConnectionString, DatabasePassword)
                    : CreateConnection(ConnectionString);
                cn.Open();
                // The field is set only after Open succeeds, so a failed open leaves the field as
                // it was.
                _connection = cn;
            }
        }

        public void Disconnect()
        {
            lock (_dbLock)
            {
                // An open transaction is rolled back before the connection closes, so its
                // uncommitted writes are lost and IsTransactionAlive is false again.
                if (_transaction != null)
                {
                    _transaction.Rollback();
                    _transaction.Dispose();
                    _transaction = null;
                    _transactionLocation = null;
                }
                if (_connection != null)
                {
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
        }

        public void Dispose()
        {
            // Lets a using block end with Disconnect, including the rollback of an open
            // transaction.
            Disconnect();
        }

        public bool ExistsTable(string tableName)
        {
            // The comparison ignores case, so "users" finds a table listed as "USERS".
            return GetTablesList().Any(t => string.Equals(t, tableName, StringComparison.OrdinalIgnoreCase));
        }

        #endregion
        #region -------------------------------------------------- Lock and transactions

        /// <summary>
        /// Keeps other threads off the database until ExitLock; the same thread may enter again.
        /// </summary>
        public void EnterLock(string location)
        {
            // This blocks until no other thread holds either an EnterLock or a running statement;
            // each call must be matched by one ExitLock on the same thread.
            Monitor.Enter(_dbLock);
            _lockCount++;
            // Only the outermost call records its location; nested calls keep the first one.
            if (_lockCount == 1)
                _lockLocation = location;
        }

        public void ExitLock()
        {
            _lockCount--;
            if (_lockCount == 0)
                _lockLocation = null;
            // Monitor.Exit throws SynchronizationLockException when the calling thread does not
            // own the monitor, so ExitLock must run on the thread that called EnterLock.
            Monitor.Exit(_dbLock);
        }

        public void BeginTransaction(string location)
        {
            lock (_dbLock)
            {
                // Transactions do not nest: a second BeginTransaction throws and names the
                // location of the first.
                if (_transaction != null)
                    throw new GenericException("BeginTransaction(" + location + "): a transaction is already open by " + _transactionLocation, "$000 000 000 201");
                // OpenConnection throws when Connect has not been called, so no transaction starts
                // on a closed database.
                _transaction = OpenConnection().BeginTransaction();
                _transactionLocation = location;
            }
        }

        public void CommitTransaction()
        {
            lock (_dbLock)
            {
                if (_transaction == null)
                    throw new GenericException("CommitTransaction: no transaction is open", "$000 000 000 202");
                try
                {
                    _transaction.Commit();
                }
                finally
                {
                    // Cleared in finally, so even a failed Commit leaves no transaction behind and
                    // a new BeginTransaction can follow.
                    _transaction.Dispose();
                    _transaction = null;
                    _transactionLocation = null;
                }
            }
        }

        /// <summary>
        /// Does nothing when no transaction is open.
        /// </summary>
        public void RollbackTransaction()
        {
            lock (_dbLock)
            {
                if (_transaction == null)
                    return;
                try
                {
                    _transaction.Rollback();
                }
                finally
                {
                    _transaction.Dispose();
                    _transaction = null;
                    _transactionLocation = null;
                }
            }
        }

        public void EndTransaction(bool commit)
        {
            // With commit false and no transaction this does nothing, but with commit true and no
            // transaction CommitTransaction throws.
            if (commit)
                CommitTransaction();
            else
                RollbackTransaction();
        }

        #endregion
        #region -------------------------------------------------- Queries

        public int QueryExec(string sql)
        {
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand(sql))
                {
                    // Returns the provider's count of affected rows.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public DbDataReader QueryReader(string sql)
        {
            return QueryReader(sql, CommandBehavior.Default);
        }

        public DbDataReader QueryReader(string sql, CommandBehavior behavior)
        {
            lock (_dbLock)
            {
                // The lock covers only starting the reader; rows are read after it is released,
                // and the caller must dispose the reader.
                DbCommand cmd = NewCommand(sql);
                return cmd.ExecuteReader(behavior);
            }
        }

        public bool QueryExists(string sql)
        {
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand(sql))
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    // True as soon as one row comes back, whatever it holds, so a row of NULLs
                    // still counts.
                    return r.Read();
                }
            }
        }

        public DataTable QueryTable(string sql)
        {
            DataTable dt = new DataTable();
            lock (_dbLock)
            {
                DbDataAdapter adapter = CreateDbDataAdapter(sql, OpenConnection());
                if (adapter != null)
                {
                    using (adapter)
                    {
                        // The adapter's command is not built by NewCommand, so the open
                        // transaction has to be attached here; otherwise the select would run
                        // outside it.
                        adapter.SelectCommand.Transaction = _transaction;
                        adapter.Fill(dt);
                    }
                }
                else
                {
                    using (DbCommand cmd = NewCommand(sql))
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        // LoadTable adds the columns before reading any rows, so an empty result
                        // still gives a table with its columns and zero rows.
                        LoadTable(dt, r);
                    }
                }
            }
            return dt;
        }

        public DataRow QueryRow(string sql)
        {
            DataTable dt = QueryTable(sql);
            // The whole result is loaded and only the first row is kept; an empty result gives
            // null.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public DataRow QueryRow(string sql, string tableName)
        {
            DataTable dt = QueryTable(sql);
            // Naming the table lets later calls such as FillTable or DeleteBySyncId use
            // dt.TableName as the target table.
            dt.TableName = tableName;
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public T QueryValue<T>(string sql, T replacement)
        {
            object value;
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand(sql))
                {
                    // ExecuteScalar yields null when there are no rows and DBNull when the first
                    // cell is NULL; both give the replacement.
                    value = cmd.ExecuteScalar();
                }
            }
            if (value == null || value is DBNull)
                return replacement;
            // The cell is converted to T by ToClrValue, so a count returned as a long becomes an
            // int for QueryValue<int> through Convert.ChangeType.
            return (T)ToClrValue(value, typeof(T));
        }

        /// <summary>
        /// The first value of the first row, or default(T) when there is none.
        /// </summary>
        public T QueryValue<T>(string sql)
        {
            // A missing value therefore gives 0 for numbers, Guid.Empty for Guid and null for
            // reference types.
            return QueryValue<T>(sql, default(T));
        }

        public string[] QueryStringArray(string sql)
        {
            return QueryArray<string>(sql);
        }

        public int[] QueryIntegerArray(string sql)
        {
            return QueryArray<int>(sql);
        }

        public double[] QueryDoubleArray(string sql)
        {
            return QueryArray<double>(sql);
        }

        public DateTime[] QueryDateArray(string sql)
        {
            return QueryArray<DateTime>(sql);
        }

        public Guid[] QueryGuidArray(string sql)
        {
            return QueryArray<Guid>(sql);
        }

        /// <summary>
        /// The first column of every row; NULL cells are left out.
        /// </summary>
        private T[] QueryArray<T>(string sql)
        {
            List<T> list = new List<T>();
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand(sql))
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Skipping NULL cells means the array can be shorter than the row count,
                        // and its indexes need not match the rows.
                        if (!r.IsDBNull(0))
                            list.Add((T)ToClrValue(r.GetValue(0), typeof(T)));
                    }
                }
            }
            return list.ToArray();
        }

        #endregion
        #region -------------------------------------------------- Sync writes

        /// <summary>
        /// Inserts every row of dt into the table named dt.TableName; returns the rows written.
        /// </summary>
        public int FillTable(DataTable dt)
        {
            // Each row is a separate INSERT with no check for an existing row; there is no lock
            // around the loop, so another thread's statements may fall between rows unless the
            // caller holds EnterLock.
            int n = 0;
            foreach (DataRow dr in dt.Rows)
            {
                n += Insert(dt.TableName, dr);
            }
            return n;
        }

        /// <summary>
        /// Updates each row of dt by its UI_SYNC and inserts it when no row has that UI_SYNC.
        /// </summary>
        public int UpdInsBySyncId(DataTable dt)
        {
            DataColumn syncColumn = dt.Columns["UI_SYNC"];
            if (syncColumn == null)
                throw new GenericException("UpdInsBySyncId: table " + dt.TableName + " has no UI_SYNC column", "$000 000 000 203");
            // Every column except UI_SYNC is written, e.g. columns UI_SYNC, NAME, QTY give UPDATE
            // T SET "NAME" = @p0, "QTY" = @p1 WHERE UI_SYNC = @key.
            DataColumn[] setColumns = dt.Columns.Cast<DataColumn>().Where(c => c != syncColumn).ToArray();
            string update = "UPDATE " + dt.TableName + " SET "
                + string.Join(", ", setColumns.Select((c, i) => "\"" + c.ColumnName + "\" = @p" + i))
                + " WHERE UI_SYNC = @key";
            int n = 0;
            lock (_dbLock)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int updated = 0;
                    // With only a UI_SYNC column there is nothing to SET, so existence is checked
                    // instead, and an existing row counts as one without being written.
                    if (setColumns.Length > 0)
                    {
                        using (DbCommand cmd = NewCommand(update))
                        {
                            for (int i = 0; i < setColumns.Length; i++)
                                AddParameter(cmd, "@p" + i, setColumns[i], dr[setColumns[i]]);
                            // The key goes through AddParameter, so a Guid is sent as the same
                            // 16-byte blob that ToDbValue stores.
                            AddParameter(cmd, "@key", syncColumn, dr[syncColumn]);
                            updated = cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        updated = QueryExistsSyncId(dt.TableName, syncColumn, dr[syncColumn]) ? 1 : 0;
                    }
                    // The count adds the rows updated, or the rows inserted when none matched; a
                    // UI_SYNC present in two rows adds 2 and inserts nothing.
                    n += updated > 0 ? updated : Insert(dt.TableName, dr);
                }
            }
            return n;
        }

        public int DeleteBySyncId(DataTable dt)
        {
            List<Guid> ids = new List<Guid>();
            foreach (DataRow dr in dt.Rows)
            {
                // Rows with a NULL UI_SYNC are skipped; ToClrValue accepts the key as a Guid, a
                // blob or text.
                if (!(dr["UI_SYNC"] is DBNull))
                    ids.Add((Guid)ToClrValue(dr["UI_SYNC"], typeof(Guid)));
            }
            return DeleteBySyncId(dt.TableName, ids);
        }

        public int DeleteBySyncId(string tableName, List<Guid> syncIdList)
        {
            int n = 0;
            foreach (Guid syncId in syncIdList)
            {
                // Each id gets its own DELETE, and the result is the sum of rows removed; ids that
                // match nothing add 0.
                n += DeleteBySyncId(tableName, syncId);
            }
            return n;
        }

        public int DeleteBySyncId(string tableName, Guid syncId)
        {
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand("DELETE FROM " + tableName + " WHERE UI_SYNC = @key"))
                {
                    // The key parameter is built directly as a 16-byte binary value, matching the
                    // stored form of a Guid.
                    cmd.Parameters.Add(NewParameter("@key", DbType.Binary, 16, "UI_SYNC", syncId.ToByteArray()));
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the row whose primary-key columns (every column when the table has no key)
        /// hold the values of rDel.
        /// </summary>
        public int DeleteByPrimaryKey(string tableName, DataRow rDel)
        {
            DataColumn[] keys = KeyColumns(rDel.Table);
            // The key columns come from rDel's own table, while the DELETE targets tableName,
            // which may be a different name.
            return DeleteByPrimaryKey(tableName, keys.Select(c => rDel[c]).ToArray(), rDel.Table);
        }

        /// <summary>
        /// rDel holds the values of dt's primary-key columns (of every column when dt has no
        /// key), in order.
        /// </summary>
        public int DeleteByPrimaryKey(string tableName, object[] rDel, DataTable dt)
        {
            DataColumn[] keys = KeyColumns(dt);
            // One value is needed per key column, in KeyColumns order; any other count throws
            // before SQL is built.
            if (keys.Length != rDel.Length)
                throw new GenericException("DeleteByPrimaryKey: " + rDel.Length + " values for " + keys.Length + " key columns of " + tableName, "$000 000 000 204");
            // A NULL value becomes IS NULL because "= NULL" matches nothing in SQL; parameter
            // numbers follow column positions, so keys A, B, C with B null give "A" = @k0 AND "B"
            // IS NULL AND "C" = @k2.
            string where = string.Join(" AND ", keys.Select((c, i) =>
                rDel[i] == null || rDel[i] is DBNull ? "\"" + c.ColumnName + "\" IS NULL" : "\"" + c.ColumnName + "\" = @k" + i));
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand("DELETE FROM " + tableName + " WHERE " + where))
                {
                    for (int i = 0; i < keys.Length; i++)
                    {
                        // Parameters are added only for non-null values, matching the placeholders
                        // that the WHERE clause holds.
                        if (!(rDel[i] == null || rDel[i] is DBNull))
                            AddParameter(cmd, "@k" + i, keys[i], rDel[i]);
                    }
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        private static DataColumn[] KeyColumns(DataTable dt)
        {
            // With no primary key defined on the DataTable, every column becomes part of the
            // match.
            return dt.PrimaryKey.Length > 0 ? dt.PrimaryKey : dt.Columns.Cast<DataColumn>().ToArray();
        }

        private int Insert(string tableName, DataRow dr)
        {
            // Every column of the row's table is written, e.g. ID and NAME give INSERT INTO T
            // ("ID", "NAME") VALUES (@p0, @p1).
            DataColumn[] cols = dr.Table.Columns.Cast<DataColumn>().ToArray();
            string sql = "INSERT INTO " + tableName + " (" + string.Join(", ", cols.Select(c => "\"" + c.ColumnName + "\""))
                + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")";
            // When called from UpdInsBySyncId this lock is already held by the same thread, and
            // the monitor's reentrancy lets it proceed.
            lock (_dbLock)
            {
                using (DbCommand cmd = NewCommand(sql))
                {
                    for (int i = 0; i < cols.Length; i++)
                        AddParameter(cmd, "@p" + i, cols[i], dr[cols[i]]);
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// It takes no lock of its own; its only caller, UpdInsBySyncId, already holds _dbLock.
        /// </summary>
        private bool QueryExistsSyncId(string tableName, DataColumn syncColumn, object syncId)
        {
            using (DbCommand cmd = NewCommand("SELECT 1 FROM " + tableName + " WHERE UI_SYNC = @key"))
            {
                AddParameter(cmd, "@key", syncColumn, syncId);
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    return r.Read();
                }
            }
        }

        #endregion
        #region -------------------------------------------------- Values

        private DbConnection OpenConnection()
        {
            // It checks and throws rather than connecting, so Connect stays the caller's job.
            if (!IsConnected)
                throw new GenericException("Database not connected", "$000 000 000 200");
            return _connection;
        }

        private DbCommand NewCommand(string sql)
        {
            OpenConnection();
            DbCommand cmd = CreateCommand(sql);
            // Null when no transaction is open, so the command then runs on its own.
            cmd.Transaction = _transaction;
            return cmd;
        }

        private void AddParameter(DbCommand cmd, string name, DataColumn column, object value)
        {
            // The DbType is chosen from the converted value, not from the column's DataType: a
            // bool becomes an int and so Int32, a DateTime becomes text and so String, and DBNull
            // falls to String.
            object dbValue = ToDbValue(value);
            DbType type;
            if (dbValue is byte[])
                type = DbType.Binary;
            else if (dbValue is string)
                type = DbType.String;
            else if (dbValue is long)
                type = DbType.Int64;
            else if (dbValue is int || dbValue is short || dbValue is byte)
                type = DbType.Int32;
            else if (dbValue is double || dbValue is float || dbValue is decimal)
                type = DbType.Double;
            else
                type = DbType.String;
            // MaxLength is -1 when a column sets no limit, which gives size 0.
            cmd.Parameters.Add(NewParameter(name, type, column.MaxLength > 0 ? column.MaxLength : 0, column.ColumnName, dbValue));
        }

        private DbParameter NewParameter(string name, DbType type, int size, string sourceColumn, object value)
        {
            DbParameter p = CreateParameter(name, type, size, sourceColumn);
            p.Value = value;
            return p;
        }

        /// <summary>
        /// A value in the storage form of QueryFormatUtility.Q; DBNull for null, empty or MinValue.
        /// </summary>
        protected static object ToDbValue(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if ((value is string || value is int || value is long || value is float || value is double || value is decimal
                || value is DateTime || value is Guid) && QueryFormatUtility.IsNullVar(value))
                return DBNull.Value;
            if (value is Guid)
                return ((Guid)value).ToByteArray();
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is DateTime)
                return TimeZoneInfo.ConvertTime((DateTime)value, TimeZoneInfo.Utc).ToString("yyyy-MM-dd HH':'mm':'ss", CultureInfo.InvariantCulture);
            if (value is Enum)
                return Convert.ToInt32(value);
            return value;
        }

        /// <summary>
        /// A stored value as the CLR type a caller asks for: blob or text to Guid, text to
        /// DateTime, integer to bool, and Convert.ChangeType for the rest.
        /// </summary>
        protected static object ToClrValue(object value, Type type)
        {
            // Nullable targets are unwrapped, so int? is converted as int.
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            // A value already of the target type is returned as it is.
            if (value == null || value is DBNull || target.IsInstanceOfType(value))
                return value;
            if (target == typeof(Guid))
            {
                if (value is byte[])
                    return new Guid((byte[])value);
                // Text that is not a GUID makes Guid.Parse throw FormatException.
                return Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            if (target == typeof(DateTime) && value is string)
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            if (target == typeof(bool) && value is string)
                return (string)value == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
            if (target == typeof(byte[]) && value is Guid)
                return ((Guid)value).ToByteArray();
            if (target == typeof(string) && value is byte[])
                return Convert.ToBase64String((byte[])value);
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            // Convert.ChangeType throws InvalidCastException or FormatException when the value
            // cannot become the target type.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fills dt from a reader, typing each column by its declared SQL type as the data
        /// adapters do (uniqueidentifier to Guid, datetime to DateTime, bit to bool...).
        /// </summary>
        protected virtual void LoadTable(DataTable dt, DbDataReader r)
        {
            Type[] types = new Type[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++)
            {
                types[i] = TypeOfDeclared(r.GetDataTypeName(i));
                string name = r.GetName(i);
                string unique = name;
                // Duplicate result names get a number appended: two columns named ID become ID and
                // ID1, and ID2 if ID1 is taken.
                for (int k = 1; dt.Columns.Contains(unique); k++)
                    unique = name + k;
                dt.Columns.Add(unique, types[i]);
            }
            // Constraint checks and notifications are suspended during the load and run again at
            // EndLoadData.
            dt.BeginLoadData();
            while (r.Read())
            {
                object[] values = new object[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++)
                {
                    object v = r.GetValue(i);
                    // Columns of unknown declared type keep the reader's value unchanged.
                    values[i] = types[i] == typeof(object) ? v : ToClrValue(v, types[i]);
                }
                dt.Rows.Add(values);
            }
            dt.EndLoadData();
        }

        private static Type TypeOfDeclared(string declared)
        {
            string t = (declared ?? string.Empty).ToLowerInvariant();
            // Size and precision are cut off, so "NVARCHAR(50)" matches "nvarchar"; a null type
            // name becomes empty and falls to object.
            int paren = t.IndexOf('(');
            if (paren >= 0)
                t = t.Substring(0, paren);
            switch (t.Trim())
            {
                case "uniqueidentifier":
                case "guid":
                    return typeof(Guid);
                case "datetime":
                case "date":
                case "timestamp":
                    return typeof(DateTime);
                case "bit":
                case "bool":
                case "boolean":
                    return typeof(bool);
                case "int":
                case "smallint":
                case "tinyint":
                    return typeof(int);
                case "integer":
                // "integer" maps to long while "int" maps to int, so the two spellings read back
                // as different CLR types.
                case "bigint":
                    return typeof(long);
                case "real":
                case "float":
                case "double":
                    return typeof(double);
                case "numeric":
                case "decimal":
                case "money":
                    return typeof(decimal);
                case "nvarchar":
                case "varchar":
                case "nchar":
                case "char":
                case "text":
                case "ntext":
                    return typeof(string);
                case "blob":
                case "binary":
                case "varbinary":
                case "image":
                    return typeof(byte[]);
                default:
                    // An unknown or missing declared type makes the column typed object, so
                    // LoadTable stores values unconverted.
                    return typeof(object);
            }
        }

        #endregion
    }
}
