/*
 * Provides the SQLite implementation of the app's database layer. It keeps one file, db.sd3,
 * inside the configured database directory, and creates that directory when needed. It supplies
 * Sqlite connections, commands, adapters and parameters for the base class. It also handles
 * file-level tasks: existence, size, creation, deletion of the file and its sidecar files, listing
 * tables and VACUUM.
 */
using System.Data.Common;
using Mono.Data.Sqlite;
using TaltaTor.Core.Data;
using ValvaRex.Base;

namespace ValvaRex
{
    /// <summary>
    /// Classe que gerencia o acesso ao banco de dados SQLite3
    /// </summary>
    class SQLiteDb : AbstractDb
    {
        public SQLiteDb()
        {
            string dir = MPApp.Instance.Config.DatabaseDirectory;
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);
            // Every file operation in this class goes through this path.
            _databaseFilePath = System.IO.Path.Combine(dir, "db.sd3");
        }

        public override bool ExistsDatabase
        {
            get { return System.IO.File.Exists(_databaseFilePath); }
        }

        public override int DatabaseFileSize
        {
            get
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(_databaseFilePath);
                // The file length in bytes; the file must exist, or FileInfo.Length throws.
                return (int)fi.Length;
            }
        }

        protected override DbConnection CreateConnection(string connectionString)
        {
            return new SqliteConnection(connectionString);
        }

        /// <summary>
        /// The password is not passed to the connection, which matches SupportsEncryption and
        /// IsDatabaseEncrypted both returning false.
        /// </summary>
        protected override DbConnection CreateConnection(string connectionString, string Password)
        {
            return new SqliteConnection(connectionString);
        }

        public override void DeleteDatabase()
        {
            System.IO.File.Delete(_databaseFilePath); // banco de dados oficial
            // File.Delete does nothing when a file does not exist, so any of these four files may
            // be missing.
            System.IO.File.Delete(_databaseFilePath + "-journal"); // banco e journal, usados durante transacoes
            System.IO.File.Delete(_databaseFilePath + "-wal");
            System.IO.File.Delete(_databaseFilePath + "-shm");
        }

        public override bool SupportsEncryption => false;
        protected override bool IsDatabaseEncrypted() => false;

        /// <summary>
        /// SQLite opens a zero-byte file as an empty database.
        /// </summary>
        public override void CreateDatabase()
        {
            // File.Create returns an open FileStream, and this method closes it right away.
            System.IO.File.Create(_databaseFilePath).Dispose();
        }

        public override DbCommand CreateCommand(string cmdText)
        {
            // The command is bound to the base class's shared Connection, which must be a
            // SqliteConnection.
            return new SqliteCommand(cmdText, (SqliteConnection)Connection);
        }

        protected override DbDataAdapter CreateDbDataAdapter(string sql, DbConnection cn)
        {
            return new SqliteDataAdapter(sql, (SqliteConnection)cn);
        }

        protected override DbParameter CreateParameter(string parameterName, System.Data.DbType parameterType, int parameterSize, string sourceColumn)
        {
            return new SqliteParameter(parameterName, parameterType, parameterSize, sourceColumn);
        }

        protected override string[] GetTablesList()
        {
            // sqlite_master lists one row per schema object; only rows of type 'table' are kept,
            // and SQLite's internal tables are included.
            string sqlTables = "SELECT name as TABLE_NAME FROM SQLITE_MASTER where type='table'";
            return QueryStringArray(sqlTables);
        }

        public override void Compact()
        {
            // VACUUM rebuilds the file to reclaim free pages. SQLite refuses to run it inside an
            // open transaction.
            QueryExec("VACUUM");
        }

    }
}
