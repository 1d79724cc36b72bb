/*
 * Turns data rows into ExpandoObjects whose members are the column names and whose values are the
 * raw cell values, so a database null stays DBNull.Value.
 */
using System.Collections.Generic;
using System.Data;
using System.Dynamic;

namespace ValvaRex.Workflows.Utils
{
    public static class DataTableExtensions
    {
        public static List<dynamic> ToDynamic(this DataTable dt)
        {
            var dynamicDt = new List<dynamic>();
            // Produces one object per row, in row order; an empty table gives an empty list.
            foreach (DataRow row in dt.Rows)
            {
                dynamic dc = new ExpandoObject();
                dynamicDt.Add(dc);
                foreach (DataColumn column in dt.Columns)
                {
                    var dictionary = (IDictionary<string, object>)dc;
                    dictionary[column.ColumnName] = row[column];
                }
            }
            return dynamicDt;
        }

        public static List<dynamic> ToDynamic(this IEnumerable<DataRow> dataRows)
        {
            var dynamicDt = new List<dynamic>();
            foreach (DataRow row in dataRows)
            {
                dynamic dc = new ExpandoObject();
                dynamicDt.Add(dc);
                // Each row uses the columns of its own table, so rows from different tables may
                // produce objects with different members.
                foreach (DataColumn column in row.Table.Columns)
                {
                    var dictionary = (IDictionary<string, object>)dc;
                    dictionary[column.ColumnName] = row[column];
                }
            }
            return dynamicDt;
        }
    }
}
