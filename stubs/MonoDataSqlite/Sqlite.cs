// Stands in for Mono.Data.Sqlite, the ADO.NET provider of the Mono/Xamarin runtime, which no
// registry serves for .NET 10. It hands on to Microsoft.Data.Sqlite (served; its native SQLite
// loads on x86 and Arm). Only the names the app calls: connection, command, parameter, and the
// data adapter that Microsoft.Data.Sqlite lacks.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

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
            // Microsoft.Data.Sqlite cuts text and blobs to any Size it is given, 0 too; Mono's
            // provider binds the whole value.
            if (parameterSize > 0)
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

        /// <summary>
        /// Types each column by its declared SQL type, as Mono's reader does (uniqueidentifier to
        /// Guid, datetime to DateTime, bit to bool...); Microsoft.Data.Sqlite's reader types a
        /// column by the value of its first row.
        /// </summary>
        protected override int Fill(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
        {
            DataTable dt = dataTables[0];
            Type[] types = new Type[dataReader.FieldCount];
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = TypeOfDeclared(dataReader.GetDataTypeName(i)) ?? dataReader.GetFieldType(i);
                string name = dataReader.GetName(i), unique = name;
                for (int k = 1; dt.Columns.Contains(unique); k++)
                    unique = name + k;
                dt.Columns.Add(unique, types[i]);
            }
            int n = 0;
            dt.BeginLoadData();
            for (; dataReader.Read(); n++)
            {
                object[] values = new object[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    object v = dataReader.GetValue(i);
                    if (v is DBNull || types[i].IsInstanceOfType(v))
                        values[i] = v;
                    else if (types[i] == typeof(Guid))
                        values[i] = v is byte[] ? new Guid((byte[])v) : Guid.Parse(Convert.ToString(v, CultureInfo.InvariantCulture));
                    else
                        values[i] = Convert.ChangeType(v, types[i], CultureInfo.InvariantCulture);
                }
                dt.Rows.Add(values);
            }
            dt.EndLoadData();
            return n;
        }

        private static Type TypeOfDeclared(string declared)
        {
            switch ((declared ?? string.Empty).ToLowerInvariant())
            {
                case "uniqueidentifier": return typeof(Guid);
                case "datetime": return typeof(DateTime);
                case "bit": return typeof(bool);
                case "int": return typeof(int);
                case "bigint": return typeof(long);
                case "real": return typeof(double);
                case "nvarchar": case "ntext": return typeof(string);
                case "varbinary": return typeof(byte[]);
                default: return null;
            }
        }
    }
}
