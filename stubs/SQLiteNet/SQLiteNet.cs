// Thin adapter: stands in for SQLite.Net-PCL (SQLite.Net, SQLite.Net.Attributes), which no
// registry serves for .NET 10, over sqlite-net-pcl (namespace SQLite) that has the same API.
// Only the names the parts use.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace SQLite.Net
{
    /// <summary>
    /// A sqlite-net connection that stores dates as text, as the ADO.NET side of the app does.
    /// </summary>
    public partial class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath)
            : base(databasePath, SQLite.SQLiteOpenFlags.ReadWrite | SQLite.SQLiteOpenFlags.Create | SQLite.SQLiteOpenFlags.FullMutex, false)
        {
        }

        /// <summary>
        /// Runs the query and fills one T per row, matching each result column to the property
        /// whose [Column] name (else property name) it carries, ignoring case. sqlite-net's own
        /// Query does not see this adapter's ColumnAttribute, so the rows are read here.
        /// </summary>
        public new List<T> Query<T>(string query, params object[] args) where T : new()
        {
            if (args != null && args.Length > 0)
                return base.Query<T>(query, args);
            Dictionary<string, PropertyInfo> props = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!p.CanWrite)
                    continue;
                Attributes.ColumnAttribute col = p.GetCustomAttribute<Attributes.ColumnAttribute>();
                props[col != null ? col.Name : p.Name] = p;
            }
            List<T> result = new List<T>();
            var stmt = SQLite.SQLite3.Prepare2(Handle, query);
            try
            {
                int n = SQLite.SQLite3.ColumnCount(stmt);
                PropertyInfo[] targets = new PropertyInfo[n];
                for (int i = 0; i < n; i++)
                {
                    PropertyInfo p;
                    props.TryGetValue(SQLite.SQLite3.ColumnName16(stmt, i), out p);
                    targets[i] = p;
                }
                while (SQLite.SQLite3.Step(stmt) == SQLite.SQLite3.Result.Row)
                {
                    T row = new T();
                    for (int i = 0; i < n; i++)
                    {
                        if (targets[i] == null)
                            continue;
                        object value;
                        switch (SQLite.SQLite3.ColumnType(stmt, i))
                        {
                            case SQLite.SQLite3.ColType.Integer: value = SQLite.SQLite3.ColumnInt64(stmt, i); break;
                            case SQLite.SQLite3.ColType.Float: value = SQLite.SQLite3.ColumnDouble(stmt, i); break;
                            case SQLite.SQLite3.ColType.Text: value = SQLite.SQLite3.ColumnString(stmt, i); break;
                            case SQLite.SQLite3.ColType.Blob: value = SQLite.SQLite3.ColumnByteArray(stmt, i); break;
                            default: value = null; break;
                        }
                        targets[i].SetValue(row, ToPropertyType(value, targets[i].PropertyType));
                    }
                    result.Add(row);
                }
            }
            finally
            {
                SQLite.SQLite3.Finalize(stmt);
            }
            return result;
        }

        private static object ToPropertyType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target == typeof(Guid))
                return value is byte[] ? new Guid((byte[])value) : Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (target == typeof(DateTime))
                return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (target == typeof(bool))
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}

namespace SQLite.Net.Attributes
{
    /// <summary>
    /// Maps a property to a column of another name.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ColumnAttribute : System.Attribute
    {
        public ColumnAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
