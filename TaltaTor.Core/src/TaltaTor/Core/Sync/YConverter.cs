/*
 * Converts DataSets to and from a compact text form (ydataset/ytable). In that form each column is
 * one ';'-joined header string and each row is one ';'-joined string of cell texts. Encoding runs
 * from ConvertToY(DataSet) to each table, then each column descriptor, then each row string.
 * Decoding reverses this in ConvertFromY, parsing headers into ycol descriptors before rows so
 * each field is typed by its position. The type codes, separator, escape scheme and date offset
 * are shared by both directions and must stay in step. GetColumns and GetRow decode single rows
 * into object arrays without a DataTable, and the utilities count, size and print encoded sets.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Globalization;
using TaltaTor.Core.VB;

namespace TaltaTor.Core.Sync
{
    /// <summary>
    /// Holds only static members; the private constructor keeps it from being instantiated.
    /// </summary>
    public class YConverter
	{

		private YConverter()
		{
		}

		/// <summary>
		/// Separates both the fields of a column header and the cells of a row; a ';' inside a
		/// string cell is escaped by YEscape so that splitting stays positional.
		/// </summary>
		private const char SEPARATOR_CHAR = ';';
		/// <summary>
		/// Starts every escape sequence, which is '@' followed by the character's code as two
		/// uppercase hex digits.
		/// </summary>
		private const char ESCAPE_CHAR = '@';

		/// <summary>
		/// These are the characters YEscape replaces. ESCAPE_CHAR must stay first, so that escaping
		/// it before the others leaves the '@' added by later escapes alone. YUnEscape walks the
		/// array backwards so that '@' is restored last.
		/// </summary>
		private readonly static char[] ENCODE_CHARS = {
		                                              ESCAPE_CHAR,
		                                              SEPARATOR_CHAR,
		                                              '<',
		                                              '>',
		                                              '\"',
		                                              '&',
		                                              Convert.ToChar(29)};



    /// <summary>
    /// Decoded column descriptor, in the same order as the header fields: name, type, size (the
    /// string MaxLength, otherwise 0), primary-key flag and nullable flag.
    /// </summary>
    public class ycol
		{
			public string name;
			public ydatatype dt;
			public int sz;
			public bool pk;
			public bool nl;
		}


		public class YException: Exception
		{
			public YException()
			{
			}
			public YException(string message): base(message)
			{
			}
			public YException(string message, Exception innerException)
				: base(message, innerException)
			{
			}
		}

		/// <summary>
		/// Encoded dates are milliseconds counted from TICKS_1980: a DateTime tick is 100
		/// nanoseconds, and TICKS_RES of them make one millisecond.
		/// </summary>
		private const long TICKS_1980 = 624511296000000000;
		private const long TICKS_1970 = 621355968000000000;
		private const long TICKS_RES = 10000;

		/// <summary>
		/// Each value maps to a one- or two-letter code in GetDataTypeString and GetDataTypeEnum,
		/// which must stay inverses of each other.
		/// </summary>
		public enum ydatatype
		{
			@int, bigint, bit, real, datetime, nvarchar, ntext, uniqueidentifier, binary
		}

		#region DataSet -> Y

		/// <summary>
		/// A null DataSet yields an empty ydataset whose tables stay null. Any failure, including
		/// an unsupported column type, is rethrown as GenericException with the inner message
		/// appended.
		/// </summary>
		public static TaltaTor.Core.WS.ydataset ConvertToY(DataSet ds, bool convertDateToUtc)
		{
            try
			{
				TaltaTor.Core.WS.ydataset yds = new TaltaTor.Core.WS.ydataset();

				if (ds == null) {
					return yds;
				}

				yds.tables = (TaltaTor.Core.WS.ytable[])Array.CreateInstance(typeof(TaltaTor.Core.WS.ytable), ds.Tables.Count);
				for (int i = 0; i <= ds.Tables.Count - 1; i++) {
					yds.tables[i] = ConvertToY(ds.Tables[i], convertDateToUtc);
				}
				return yds;
			}
			catch (Exception ex)
			{
				throw new TaltaTor.Core.Base.Exceptions.GenericException("NothingException in YConverter.ConvertToY: " + ex.Message, "$000 000 000 121");
			}
		}

		/// <summary>
		/// Column descriptors are built first and reused for every row, so cell i of each row is
		/// encoded with the type of column i.
		/// </summary>
		private static TaltaTor.Core.WS.ytable ConvertToY(DataTable dt, bool convertDateToUtc)
		{
			TaltaTor.Core.WS.ytable yt = new TaltaTor.Core.WS.ytable();
			ycol[] cols = null;

			yt.name = dt.TableName;
			yt.columns = (string[])Array.CreateInstance(typeof(string), dt.Columns.Count);
            cols = (ycol[])Array.CreateInstance(typeof(ycol), dt.Columns.Count);

			for (int i = 0; i <= dt.Columns.Count - 1; i++) {
				cols[i] = ConvertToY(dt.Columns[i], convertDateToUtc);
				// The header format is name;code;size;pk;nullable. For example, a key column Id of
				// type Int32 becomes "Id;i;0;1;0".
				yt.columns[i] = string.Join(SEPARATOR_CHAR.ToString(), new string[] {
					cols[i].name, 
					GetDataTypeString(cols[i].dt), 
                    Convert.ToString(cols[i].sz), 
                    Convert.ToString(cols[i].pk ? 1 : 0), 
                    Convert.ToString(cols[i].nl ? 1 : 0)
				});
			}

			yt.rows = (string[])Array.CreateInstance(typeof(string), dt.Rows.Count);
			for (int i = 0; i <= dt.Rows.Count - 1; i++) {
				yt.rows[i] = ConvertToY(cols, dt.Rows[i], convertDateToUtc);
			}

			return yt;
		}

        private static ycol ConvertToY(DataColumn dc, bool convertDateToUtc)
		{
			ycol yc = new ycol();
			// Holds the table's primary-key columns, which are used below to set the pk flag by
			// reference.
			ArrayList pk = new ArrayList(dc.Table.PrimaryKey);
			yc.name = dc.ColumnName;

            
			// Matches on the lowercased CLR type name, so System.Int32 arrives as "int32" and
			// System.Byte[] as "byte[]"; Int16 and Byte are widened to the int code.
			switch (dc.DataType.Name.ToLower()) {
				case "string":
					// Strings with MaxLength under 512 become nvarchar and longer ones become
					// ntext. A column left at the default MaxLength of -1 also falls under 512, so
					// it is sent as nvarchar with size -1.
					if (dc.MaxLength < 512) {
						yc.dt = ydatatype.nvarchar;
					} else {
						yc.dt = ydatatype.ntext;
					}
					yc.sz = dc.MaxLength;
					break;

				case "single":
				case "double":
				case "decimal":
					yc.dt = ydatatype.real;
					break;

				case "byte":
				case "int":
                case "int32":
                case "int16":
					yc.dt = ydatatype.@int;
					break;

				case "int64":
					yc.dt = ydatatype.bigint;
					break;

				case "bool":
				case "boolean":
					yc.dt = ydatatype.bit;
					break;

				case "datetime":
					yc.dt = ydatatype.datetime;
					break;

				case "byte[]":
					yc.dt = ydatatype.binary;
					break;

				case "guid":
					yc.dt = ydatatype.uniqueidentifier;
					break;

				// Any other type, such as Char or TimeSpan, stops the whole conversion.
				default:
                    throw new TaltaTor.Core.Base.Exceptions.GenericException("Unable to find type for " + dc.Table.TableName + "." + dc.ColumnName + " (" + dc.DataType.Name + ")", "$000 000 000 122");
			}

			yc.pk = pk.Contains(dc);
			// Key columns are always marked not nullable, whatever AllowDBNull says.
			yc.nl = dc.AllowDBNull & 
				    !yc.pk;

			return yc;
		}

        /// <summary>
        /// Produces exactly cols.Length fields joined by cols.Length - 1 separators. A DBNull cell
        /// leaves its field empty, so "5;;x" is three cells with a null in the middle.
        /// </summary>
        private static string ConvertToY(ycol[] cols, DataRow dr, bool convertDateToUtc)
		{
			StringBuilder s = new StringBuilder();
            System.Globalization.NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;

			for (int i = 0; i <= cols.Length - 1; i++) {

				if (!VBConvert.IsDBNull(dr[i])) {

					switch (cols[i].dt) {

						case ydatatype.@int:
							s.Append(dr[i]);
							break;

						case ydatatype.bigint:
							s.Append(dr[i]);
							break;

						case ydatatype.bit:
                            // Booleans become "1" or "0", matching the test for "1" on decode.
                            s.Append(Convert.ToBoolean(dr[i]) == true ? "1" : "0");
							break;

						case ydatatype.real:
                            // Floating values are widened to decimal and written with the
                            // invariant culture, so the decimal point is always '.' whatever the
                            // machine culture.
                            s.Append(Convert.ToDecimal(dr[i]).ToString(nfi));
							break;

						case ydatatype.datetime:
							// Example: a value 1.5 seconds after the TICKS_1980 instant lies
							// 15,000,000 ticks past it and is written as 1500, with
							// sub-millisecond ticks truncated. When convertDateToUtc is set, the
							// local value is shifted to UTC first.
							if (convertDateToUtc) {
                                s.Append((Convert.ToDateTime(dr[i]).ToUniversalTime().Ticks - TICKS_1980) / TICKS_RES);
							} else {
                                s.Append((Convert.ToDateTime(dr[i]).Ticks - TICKS_1980) / TICKS_RES);
							}
							break;

						case ydatatype.nvarchar:
						case ydatatype.ntext:
                            // Only strings are escaped, because numbers, GUID text and Base64
                            // cannot contain ';' or '@'.
                            s.Append(YEscape(Convert.ToString(dr[i])));
							break;
						case ydatatype.uniqueidentifier:
							s.Append(dr[i].ToString());
							break;
						case ydatatype.binary:
							byte[] arr = (byte[])dr[i];
                            s.Append(Convert.ToBase64String(arr, 0, arr.Length));
							break;
						default:
                            throw new TaltaTor.Core.Base.Exceptions.GenericException("ERR #2881 datatype=" + cols[i].dt.ToString(), "$000 000 000 123");
					}
				}

				if (i < cols.Length - 1) {
					s.Append(SEPARATOR_CHAR);
				}
			}

			return s.ToString();
		}



		#endregion

		#region Y -> DataSet

        /// <summary>
        /// Returns an empty DataSet for a null input or null tables, and wraps failures in
        /// GenericException as ConvertToY does.
        /// </summary>
        public static DataSet ConvertFromY(TaltaTor.Core.WS.ydataset yds)
		{
			try
			{
				DataSet ds = new DataSet();

				if (yds == null) {
					return ds;
				}

				if (yds.tables == null) {
					return ds;
				}

				for (int i = 0; i <= yds.tables.Length - 1; i++) {
					ds.Tables.Add(ConvertFromY(yds.tables[i]));
				}

				return ds;
			}
			catch (Exception ex)
			{
				throw new TaltaTor.Core.Base.Exceptions.GenericException("NothingException in YConverter.ConvertFromY: " + ex.Message, "$000 000 000 124");
			}
		}

        public static DataTable ConvertFromY(TaltaTor.Core.WS.ytable yt)
		{
			return ConvertFromY(yt, false);
		}

        /// <summary>
        /// With columnsOnly set, the result has the schema and primary key but no rows, and yt.rows
        /// is not read.
        /// </summary>
        public static DataTable ConvertFromY(TaltaTor.Core.WS.ytable yt, bool columnsOnly)
		{
            DataTable dt = new DataTable();
			dt.TableName = yt.name;

			ArrayList pk = new ArrayList();
			ycol[] cols = (ycol[])Array.CreateInstance(typeof(ycol), yt.columns.Length);

			for (int i = 0; i <= yt.columns.Length - 1; i++) {

				// Splits the header into its five fields; l[0] to l[4] follow the order the
				// encoder writes.
				string[] l = yt.columns[i].Split(';', StringSplitOptions.None);

				cols[i] = new ycol();
				cols[i].name = l[0];
				cols[i].dt = GetDataTypeEnum(l[1]);
				cols[i].sz = int.Parse(l[2]);
				cols[i].pk = (l[3] == "1");
				cols[i].nl = (l[4] == "1");

			    DataColumn dc = ConvertFromY(cols[i]);
                dt.Columns.Add(dc);
                if (cols[i].pk) {
                    pk.Add(dc);
                }
			}

            if (!columnsOnly) {
                for (int i = 0; i <= yt.rows.Length - 1; i++) {
                    dt.Rows.Add(ConvertFromY(cols, dt, yt.rows[i]));
                }
            }

			// The key is assigned after the rows are loaded, so rows are added before any key
			// constraint is placed on the table.
			if (pk.Count > 0) {
                dt.PrimaryKey = (DataColumn[])pk.ToArray(typeof(DataColumn));
			}

			return dt;
		}

		/// <summary>
		/// Maps a descriptor back to a column. Real becomes double, the string types take MaxLength
		/// from the size field, and AllowDBNull comes from the nullable flag.
		/// </summary>
		private static DataColumn ConvertFromY(ycol yc)
		{
			DataColumn dc = new DataColumn();
			dc.ColumnName = yc.name;

			switch (yc.dt) {
				case ydatatype.@int:
					dc.DataType = typeof(int);
					break;
				case ydatatype.bigint:
					dc.DataType = typeof(long);
					break;
				case ydatatype.bit:
					dc.DataType = typeof(bool);
					break;
				case ydatatype.real:
					dc.DataType = typeof(double);
					break;
				case ydatatype.datetime:
					dc.DataType = typeof(DateTime);
					break;
				case ydatatype.nvarchar:
				case ydatatype.ntext:
					dc.DataType = typeof(string);
					dc.MaxLength = yc.sz;
					break;
				case ydatatype.uniqueidentifier:
					dc.DataType = typeof(System.Guid);
					break;
                case ydatatype.binary:
					dc.DataType = typeof(byte[]);
					break;

				default:
					throw new TaltaTor.Core.Base.Exceptions.GenericException("ERR #2883 datatype=" + yc.dt.ToString(), "$000 000 000 125");
			}

			if (yc.dt == ydatatype.nvarchar) {
				dc.MaxLength = yc.sz;
			}

			dc.AllowDBNull = yc.nl;


			return dc;
		}

		/// <summary>
		/// A row whose field count differs from the header fails before any cell is set. Otherwise
		/// an empty field leaves its cell DBNull, except in non-nullable string columns, which get
		/// an empty string.
		/// </summary>
		private static DataRow ConvertFromY(ycol[] cols, DataTable dt, string s)
		{
			DataRow dr = dt.NewRow();
			string[] arr = s.Split(';', StringSplitOptions.None);

			if (arr.Length != cols.Length) {
				throw new TaltaTor.Core.Base.Exceptions.GenericException("ERR #2889 fields.length=" + arr.Length.ToString() + " columns.Length= " + cols.Length.ToString(), "$000 000 000 126");
			}

			System.Globalization.NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;

			for (int i = 0; i <= cols.Length - 1; i++) {

				string val = arr[i];
                if (!string.IsNullOrEmpty(val)) {
                    switch (cols[i].dt) {
                        case ydatatype.@int:
                            dr[i] = Convert.ToInt32(val);
                            break;
                        case ydatatype.bigint:
                            dr[i] = Convert.ToInt64(val);
                            break;
                        case ydatatype.bit:
                            dr[i] = (val == "1");
                            break;
                        case ydatatype.real:
                            dr[i] = decimal.Parse(val, nfi);
                            break;
                        case ydatatype.datetime:
                            // Reverses the encoder: 1500 becomes TICKS_1980 plus 15,000,000 ticks,
                            // tagged as UTC whichever way it was written.
                            dr[i] = new DateTime(long.Parse(val) * TICKS_RES + TICKS_1980, DateTimeKind.Utc);
                            break;
                        case ydatatype.nvarchar:
                        case ydatatype.ntext:
                            dr[i] = YUnEscape(val);
                            break;
                        case ydatatype.uniqueidentifier:
                            dr[i] = new System.Guid(val);
                            break;
                        case ydatatype.binary:
                            dr[i] = Convert.FromBase64String(val);
                            break;
                        default:
                            throw new TaltaTor.Core.Base.Exceptions.GenericException("ERR #2885 column.datatype=" + cols[i].dt.ToString(), "$000 000 000 127");

                    }

                } else {
                    // An empty string and a null both encode as an empty field, so the nullable
                    // flag decides which one comes back.
                    if (!cols[i].nl & (cols[i].dt == ydatatype.nvarchar | cols[i].dt == ydatatype.ntext)) {
                        dr[i] = "";
                    }
                }
			}

			return dr;
		}

		#endregion

		#region Cell processing

		/// <summary>
		/// Parses only the headers, the same way ConvertFromY does, giving the descriptors that
		/// GetRow and GetColumnIndex use.
		/// </summary>
		public static ycol[] GetColumns(TaltaTor.Core.WS.ytable yt)
		{
			ycol[] cols = (ycol[])Array.CreateInstance(typeof(ycol), yt.columns.Length);

			for (int i = 0; i <= yt.columns.Length - 1; i++) {

				string[] l = yt.columns[i].Split(';', StringSplitOptions.None);

				cols[i] = new ycol();
				cols[i].name = l[0];
				cols[i].dt = GetDataTypeEnum(l[1]);
				cols[i].sz = int.Parse(l[2]);
				cols[i].pk = (l[3] == "1");
				cols[i].nl = (l[4] == "1");

			}

			return cols;
		}

		/// <summary>
		/// Matches the column name case-insensitively, returns the first hit, and throws
		/// GenericException if there is none.
		/// </summary>
		public static int GetColumnIndex(ycol[] cols, string columnName)
		{
			for (int i = 0; i <= cols.Length - 1; i++) {
				if (cols[i].name.ToLower() == columnName.ToLower()) {
					return i;
				}
			}
            throw new TaltaTor.Core.Base.Exceptions.GenericException("GetColumnIndex: column '" + columnName + "' not found", "$000 000 000 128");
		}

        /// <summary>
        /// Uses the same case-insensitive search as GetColumnIndex but reports a missing column as
        /// false instead of throwing.
        /// </summary>
        public static bool ExistsColumn(ycol[] cols, string columnName)
        {
            for (int i = 0; i <= cols.Length - 1; i++) {
                if (cols[i].name.ToLower() == columnName.ToLower()) {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Reparses the headers on every call; to decode many rows, get the descriptors once from
        /// GetColumns and use the other overload.
        /// </summary>
        public static object[] GetRow(TaltaTor.Core.WS.ytable yt, string s)
		{
			return GetRow(GetColumns(yt), s);
		}

		/// <summary>
		/// Decodes one row into typed values without a DataTable. Cells start as DBNull and empty
		/// fields leave them so, except in non-nullable string columns, which get "".
		/// </summary>
		public static object[] GetRow(ycol[] cols, string s)
		{
            System.Globalization.NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;

            string[] arr = s.Split(';', StringSplitOptions.None);
			if (arr.Length != cols.Length) {
                throw new TaltaTor.Core.Base.Exceptions.GenericException("ERR #2889 fields.length=" + arr.Length.ToString() + " columns.Length= " + cols.Length.ToString(), "$000 000 000 129");
			}
            object[] cells = new object[cols.Length];
            for (int i = 0; i <= cols.Length - 1; i++)
            {
                cells[i]=DBNull.Value;
				string val = arr[i];
				if (!string.IsNullOrEmpty(val)) {

					switch (cols[i].dt) {

						case ydatatype.@int:
							cells[i] = Convert.ToInt32(val);
							break;

						case ydatatype.bigint:
							cells[i] = Convert.ToInt64(val);
							break;

						case ydatatype.bit:
							cells[i] = (val == "1");
							break;

						case ydatatype.real:
                            cells[i] = decimal.Parse(val, nfi);
							break;

						case ydatatype.datetime:
                            // Unlike the DataTable path, dates here are converted from UTC to the
                            // machine's local time.
                            cells[i] = new DateTime(long.Parse(val) * TICKS_RES + TICKS_1980, DateTimeKind.Utc).ToLocalTime();
                            break;

						case ydatatype.nvarchar:
						case ydatatype.ntext:
                            cells[i] = YUnEscape(val);
						break;

						case ydatatype.uniqueidentifier:
                            cells[i] = new System.Guid(val);
						break;

						case ydatatype.binary:
                            cells[i] = Convert.FromBase64String(val);
						break;

						default:
                            throw new TaltaTor.Core.Base.Exceptions.GenericException("ERR #2885 column.datatype=" + cols[i].dt.ToString(), "$000 000 000 130");

					}

				} else {
					if (!cols[i].nl & (cols[i].dt == ydatatype.nvarchar | cols[i].dt == ydatatype.ntext)) {
						cells[i] = "";
					}
				}
			}

			return cells;
		}

		#endregion

		#region Datatypes

		/// <summary>
		/// Inverse of GetDataTypeEnum; the code it returns is the second header field.
		/// </summary>
		private static string GetDataTypeString(ydatatype t)
		{
			switch (t) {
				case ydatatype.@int:
					return "i";
				case ydatatype.bigint:
					return "ii";
				case ydatatype.bit:
					return "f";
				case ydatatype.real:
					return "n";
				case ydatatype.datetime:
					return "d";
				case ydatatype.nvarchar:
					return "s";
				case ydatatype.ntext:
					return "t";
				case ydatatype.uniqueidentifier:
					return "g";
				case ydatatype.binary:
					return "b";
				default:
					return "?";
			}
		}

		/// <summary>
		/// Unknown codes throw, so both sides must share this table.
		/// </summary>
		private static ydatatype GetDataTypeEnum(string t)
		{
			switch (t) {
				case "i":
					return ydatatype.@int;
				case "ii":
					return ydatatype.bigint;
				case "f":
					return ydatatype.bit;
				case "n":
					return ydatatype.real;
				case "d":
					return ydatatype.datetime;
				case "s":
					return ydatatype.nvarchar;
				case "t":
					return ydatatype.ntext;
				case "g":
					return ydatatype.uniqueidentifier;
				case "b":
					return ydatatype.binary;
				default:
					throw new TaltaTor.Core.Base.Exceptions.GenericException("Unknown datatype: GetDataTypeEnum " + t, "$000 000 000 131");
			}
		}

    #endregion

    #region Escapes

    private static string YEscape(string s)
		{
            for (int i = 0; i <= ENCODE_CHARS.Length - 1; i++) {
                char escapeChar = ENCODE_CHARS[i];
                if (s.IndexOf(escapeChar) > -1) {
                    string escape = ESCAPE_CHAR + (Convert.ToInt32(escapeChar).ToString("X2"));
                    s = VBConvert.Replace(s, escapeChar.ToString(), escape);
                }
            }

            return s;
		}

		private static string YUnEscape(string s)
		{
		    if (s.IndexOf(ESCAPE_CHAR) > -1) {
				for (int i = ENCODE_CHARS.Length - 1; i >= 0; i += -1) {
                    char escapeChar = ENCODE_CHARS[i];
                    string escape = ESCAPE_CHAR + (Convert.ToInt32(escapeChar).ToString("X2"));
                    s = VBConvert.Replace(s, escape, escapeChar.ToString());
				}
			}

		    return s;
		}


		#endregion

		#region Utils

		/// <summary>
		/// Sums row counts over all tables; a null set, a null tables array or a null rows array
		/// counts as zero.
		/// </summary>
		public static int GetTotalRowsCount(TaltaTor.Core.WS.ydataset yds)
		{
			if (yds == null) {
				return 0;
			}
			if (yds.tables == null) {
				return 0;
			}
			int total = 0;
			for (int i = 0; i <= yds.tables.Length - 1; i++) {
				if (yds.tables[i].rows != null) {
					total += yds.tables[i].rows.Length;
				}
			}
			return total;

		}

		/// <summary>
		/// Builds a summary with one "prefix:count " entry per table, such as "SaleInvoice:12 ",
		/// using GetTablePrefix for the name.
		/// </summary>
		public static string GetDataSetDetails(TaltaTor.Core.WS.ydataset yds)
		{
			if (yds == null) {
				return "(Empty dataset)";
			}

			StringBuilder b = new StringBuilder();

			for (int i = 0; i <= yds.tables.Length - 1; i++) {
				b.Append(GetTablePrefix(yds.tables[i].name) + ":" + yds.tables[i].rows.Length.ToString() + " ");
			}

			return b.ToString();
		}

		/// <summary>
		/// Returns the text before the first underscore; a name without one is returned whole, and
		/// null becomes "".
		/// </summary>
		public static string GetTablePrefix(string tableName)
		{
			tableName = tableName ?? "";
			//find prefix separated by _ i.e. SaleInvoice
			int u = tableName.IndexOf("_");
			if (u == -1) {
				return tableName;
			} else {
				return tableName.Substring(0, u);
			}
		}

		/// <summary>
		/// Estimates the encoded size: 200 for the set, the table name length plus 80 per table,
		/// and the string length plus 27 per header and row. Example: one table "T" with two
		/// 10-character headers and one 5-character row gives 200 + 81 + 74 + 32 = 387. A null set
		/// gives 0, and null tables give 200.
		/// </summary>
		public static int GetYSize(TaltaTor.Core.WS.ydataset yds)
		{
            if (yds==null) {
                return 0;
            }
            int size = 200;
			if (yds.tables == null) {
				return size;
			}

			foreach (TaltaTor.Core.WS.ytable t in yds.tables) {
				size += t.name.Length + 80;

				foreach (string cs in t.columns) {
					size += cs.Length + 27;
				}

				foreach (string rs in t.rows) {
					size += rs.Length + 27;
				}
			}

			return size;
		}

		/// <summary>
		/// Lists each table's name followed by its encoded rows, with each line ending in CRLF.
		/// </summary>
		public static string GetDebugInfo(TaltaTor.Core.WS.ydataset yds)
		{
            StringBuilder builder = new StringBuilder();

			foreach (var yt in yds.tables) {

				builder.Append("\r\nTABLE " + yt.name + "\r\n");

				for (int i = 0; i <= yt.rows.Length - 1; i++) {
					builder.Append(yt.rows[i] + "\r\n");
				}

			}
			return builder.ToString();
		}

		/// <summary>
		/// Lists the rows only, without a table heading.
		/// </summary>
		public static string GetDebugInfo(TaltaTor.Core.WS.ytable ydt)
		{
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i <= ydt.rows.Length - 1; i++) {
                builder.Append(ydt.rows[i] + "\r\n");
            }
            return builder.ToString();
		}

		#endregion


    }
}
