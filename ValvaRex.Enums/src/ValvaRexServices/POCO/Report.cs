/*
 * Tabular data: header columns, rows as lists of untyped cells, and a date range.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    /// <summary>
    /// Holds a header of columns, rows of untyped cells, and the date range given by Filters.
    /// </summary>
    public class Report
    {
        public List<Column> Header { get; set; }
        public List<List<Object>> Data { get; set; }
        public Filters Filters { get; set; }
    }
}
