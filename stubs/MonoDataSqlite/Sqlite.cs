// Stands in for Mono.Data.Sqlite, the ADO.NET provider of the Mono/Xamarin runtime, which no
// registry serves for .NET 10. It hands on to Microsoft.Data.Sqlite (served; its native SQLite
// loads on x86 and Arm). Only the names the app calls: connection, command, parameter, and the
// data adapter that Microsoft.Data.Sqlite lacks.
using System;
using System.Data;
using System.Data.Common;

namespace Mono.Data.Sqlite
{
    /// <summary>
    /// A SQLite connection. Keywords of the connection string that Microsoft.Data.Sqlite does not
    /// know (such as Mono's "Version") are left out.
    /// </summary>
    public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
    {
        public SqliteConnection()
        {
        }

        public SqliteConnection(string connectionString)
            : base(Translate(connectionString))
        {
        }

        private static string Translate(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                return connectionString;
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Microsoft.Data.Sqlite.SqliteConnectionStringBuilder result = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder();
            foreach (string key in given.Keys)
            {
                if (result.ContainsKey(key))
                    result[key] = given[key];
            }
            // Mono's provider pools no connections: a closed connection lets go of the file, which
            // a full sync replaces.
            result.Pooling = false;
            return result.ConnectionString;
        }
    }

    public class SqliteCommand : Microsoft.Data.Sqlite.SqliteCommand
    {
        public SqliteCommand()
        {
        }

        public SqliteCommand(string commandText)
            : base(commandText)
        {
        }

        public SqliteCommand(string commandText, SqliteConnection connection)
            : base(commandText, connection)
        {
        }
    }

    public class SqliteParameter : Microsoft.Data.Sqlite.SqliteParameter
    {
        public SqliteParameter()
        {
        }

        public SqliteParameter(string parameterName, object value)
            : base(parameterName, value)
        {
        }

        public SqliteParameter(string parameterName, DbType parameterType, int parameterSize, string sourceColumn)
        {
            ParameterName = parameterName;
            DbType = parameterType;
            Size = parameterSize;
            SourceColumn = sourceColumn;
        }
    }

    /// <summary>
    /// Fills DataTables and DataSets from a select command; the filling itself is DbDataAdapter's.
    /// </summary>
    public class SqliteDataAdapter : DbDataAdapter
    {
        public SqliteDataAdapter()
        {
        }

        public SqliteDataAdapter(SqliteCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqliteDataAdapter(string commandText, SqliteConnection connection)
            : this(new SqliteCommand(commandText, connection))
        {
        }
    }
}
