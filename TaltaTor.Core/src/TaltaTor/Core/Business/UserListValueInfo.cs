/*
 * Loads one value of a user-defined list, together with the list's field layout, as a single flat
 * object. GetUserListValueInfo builds a SELECT that starts from the list row, left-joins the
 * requested value row and fifteen field-definition rows (three each for text, numeric, integer,
 * bit and date), and hands the SQL text to BObjectList.ObjectFromDb. LoadFromDb then copies each
 * aliased column into the field of the same name. The aliases in the query and the names read in
 * LoadFromDb must stay identical, since the string constants and literals are the only link
 * between them.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Each value slot (Text1..Date3) has three parts here: the stored value, the name the slot is
	/// given in the list definition, and that slot's constraint text.
	/// </summary>
	public class UserListValueInfo : BObject
	{
		/// <summary>
		/// Column aliases shared by the SELECT text and LoadFromDb. Renaming one side without the
		/// other leaves the field unfilled or breaks the read.
		/// </summary>
		public const string USER_LIST_CODE = "USER_LIST_CODE";
		public const string USER_LIST_VALUE_CODE = "USER_LIST_VALUE_CODE";
		/// <summary>
		/// Pairs of alias names per slot: CD_FIELD_USER comes from the slot's definition row and
		/// TX_CONSTRAINTS from the same row; both are NULL when the list does not define that slot.
		/// </summary>
		public const string BIT1_CD_FIELD_USER = "BIT1_CD_FIELD_USER";
		public const string BIT1_TX_CONSTRAINTS = "BIT1_TX_CONSTRAINTS";
		public const string BIT2_CD_FIELD_USER = "BIT2_CD_FIELD_USER";
		public const string BIT2_TX_CONSTRAINTS = "BIT2_TX_CONSTRAINTS";
		public const string BIT3_CD_FIELD_USER = "BIT3_CD_FIELD_USER";
		public const string BIT3_TX_CONSTRAINTS = "BIT3_TX_CONSTRAINTS";
		public const string TEXT1_CD_FIELD_USER = "TEXT1_CD_FIELD_USER";
		public const string TEXT1_TX_CONSTRAINTS = "TEXT1_TX_CONSTRAINTS";
		public const string TEXT2_CD_FIELD_USER = "TEXT2_CD_FIELD_USER";
		public const string TEXT2_TX_CONSTRAINTS = "TEXT2_TX_CONSTRAINTS";
		public const string TEXT3_CD_FIELD_USER = "TEXT3_CD_FIELD_USER";
		public const string TEXT3_TX_CONSTRAINTS = "TEXT3_TX_CONSTRAINTS";
		public const string DATE1_CD_FIELD_USER = "DATE1_CD_FIELD_USER";
		public const string DATE1_TX_CONSTRAINTS = "DATE1_TX_CONSTRAINTS";
		public const string DATE2_CD_FIELD_USER = "DATE2_CD_FIELD_USER";
		public const string DATE2_TX_CONSTRAINTS = "DATE2_TX_CONSTRAINTS";
		public const string DATE3_CD_FIELD_USER = "DATE3_CD_FIELD_USER";
		public const string DATE3_TX_CONSTRAINTS = "DATE3_TX_CONSTRAINTS";
		public const string INTEGER1_CD_FIELD_USER = "INTEGER1_CD_FIELD_USER";
		public const string INTEGER1_TX_CONSTRAINTS = "INTEGER1_TX_CONSTRAINTS";
		public const string INTEGER2_CD_FIELD_USER = "INTEGER2_CD_FIELD_USER";
		public const string INTEGER2_TX_CONSTRAINTS = "INTEGER2_TX_CONSTRAINTS";
		public const string INTEGER3_CD_FIELD_USER = "INTEGER3_CD_FIELD_USER";
		public const string INTEGER3_TX_CONSTRAINTS = "INTEGER3_TX_CONSTRAINTS";
		public const string NUMERIC1_CD_FIELD_USER = "NUMERIC1_CD_FIELD_USER";
		public const string NUMERIC1_TX_CONSTRAINTS = "NUMERIC1_TX_CONSTRAINTS";
		public const string NUMERIC2_CD_FIELD_USER = "NUMERIC2_CD_FIELD_USER";
		public const string NUMERIC2_TX_CONSTRAINTS = "NUMERIC2_TX_CONSTRAINTS";
		public const string NUMERIC3_CD_FIELD_USER = "NUMERIC3_CD_FIELD_USER";
		public const string NUMERIC3_TX_CONSTRAINTS = "NUMERIC3_TX_CONSTRAINTS";

		/// <summary>
		/// Filled from the list's own UI_SYNC, not the value row's, so it is set even when the
		/// requested value does not exist.
		/// </summary>
		[BField("UI_LIST")]
		public Guid UiList;

		/// <summary>
		/// Echoes the list code the query filtered on.
		/// </summary>
		[BField("USER_LIST_CODE")]
		public string UserListCode;

		/// <summary>
		/// Taken from the joined value row, so it is NULL in the result when the list exists but
		/// has no value with the requested code.
		/// </summary>
		[BField("USER_LIST_VALUE_CODE")]
		public string UserListValueCode;

		/// <summary>
		/// Value slots: the query returns NULL for a slot whose definition row is missing, even if
		/// the value row holds data in that column.
		/// </summary>
		[BField("TEXT1")]
		public string Text1;

		[BField("TEXT2")]
		public string Text2;

		[BField("TEXT3")]
		public string Text3;

		/// <summary>
		/// A NULL column reaches these typed fields through GetBoValueDouble; compare against
		/// CdFieldUserNumeric1 rather than the number itself to know whether the slot is in use.
		/// </summary>
		[BField("NUMERIC1")]
		public double Numeric1;

		[BField("NUMERIC2")]
		public double Numeric2;

		[BField("NUMERIC3")]
		public double Numeric3;

		/// <summary>
		/// Same rule as the numeric slots: an undefined slot and a stored value can only be told
		/// apart through the matching CdFieldUser field.
		/// </summary>
		[BField("INTEGER1")]
		public int Integer1;

		[BField("INTEGER2")]
		public int Integer2;

		[BField("INTEGER3")]
		public int Integer3;

		/// <summary>
		/// Bit slots follow the same NULL-when-undefined rule as the other slot types.
		/// </summary>
		[BField("BIT1")]
		public bool Bit1;

		[BField("BIT2")]
		public bool Bit2;

		[BField("BIT3")]
		public bool Bit3;

		/// <summary>
		/// Date slots, NULL in the row when the date slot is not defined for the list or the value
		/// row is absent.
		/// </summary>
		[BField("DATE1")]
		public DateTime Date1;

		[BField("DATE2")]
		public DateTime Date2;

		[BField("DATE3")]
		public DateTime Date3;

		/// <summary>
		/// Read from a CASE that yields 1 when no value row was joined, so a missing value is
		/// reported as enabled.
		/// </summary>
		[BField("IS_ENABLED")]
		public bool IsEnabled;

		/// <summary>
		/// Name given to the Text1 slot in the list definition; NULL means the list does not use
		/// Text1 and Text1 carries no data.
		/// </summary>
		[BField("TEXT1_CD_FIELD_USER")]
		public string CdFieldUserText1;

		/// <summary>
		/// Constraint text for the Text1 slot, read unchanged from the definition row.
		/// </summary>
		[BField("TEXT1_TX_CONSTRAINTS")]
		public string TxConstraintsText1;

		[BField("TEXT2_CD_FIELD_USER")]
		public string CdFieldUserText2;

		[BField("TEXT2_TX_CONSTRAINTS")]
		public string TxConstraintsText2;

		[BField("TEXT3_CD_FIELD_USER")]
		public string CdFieldUserText3;

		[BField("TEXT3_TX_CONSTRAINTS")]
		public string TxConstraintsText3;

		[BField("NUMERIC1_CD_FIELD_USER")]
		public string CdFieldUserNumeric1;

		[BField("NUMERIC1_TX_CONSTRAINTS")]
		public string TxConstraintsNumeric1;

		[BField("NUMERIC2_CD_FIELD_USER")]
		public string CdFieldUserNumeric2;

		[BField("NUMERIC2_TX_CONSTRAINTS")]
		public string TxConstraintsNumeric2;

		[BField("NUMERIC3_CD_FIELD_USER")]
		public string CdFieldUserNumeric3;

		[BField("NUMERIC3_TX_CONSTRAINTS")]
		public string TxConstraintsNumeric3;

		[BField("INTEGER1_CD_FIELD_USER")]
		public string CdFieldUserInteger1;

		[BField("INTEGER1_TX_CONSTRAINTS")]
		public string TxConstraintsInteger1;

		[BField("INTEGER2_CD_FIELD_USER")]
		public string CdFieldUserInteger2;

		[BField("INTEGER2_TX_CONSTRAINTS")]
		public string TxConstraintsInteger2;

		[BField("INTEGER3_CD_FIELD_USER")]
		public string CdFieldUserInteger3;

		[BField("INTEGER3_TX_CONSTRAINTS")]
		public string TxConstraintsInteger3;

		[BField("BIT1_CD_FIELD_USER")]
		public string CdFieldUserBit1;

		[BField("BIT1_TX_CONSTRAINTS")]
		public string TxConstraintsBit1;

		[BField("BIT2_CD_FIELD_USER")]
		public string CdFieldUserBit2;

		[BField("BIT2_TX_CONSTRAINTS")]
		public string TxConstraintsBit2;

		[BField("BIT3_CD_FIELD_USER")]
		public string CdFieldUserBit3;

		[BField("BIT3_TX_CONSTRAINTS")]
		public string TxConstraintsBit3;

		[BField("DATE1_CD_FIELD_USER")]
		public string CdFieldUserDate1;

		[BField("DATE1_TX_CONSTRAINTS")]
		public string TxConstraintsDate1;

		[BField("DATE2_CD_FIELD_USER")]
		public string CdFieldUserDate2;

		[BField("DATE2_TX_CONSTRAINTS")]
		public string TxConstraintsDate2;

		[BField("DATE3_CD_FIELD_USER")]
		public string CdFieldUserDate3;

		[BField("DATE3_TX_CONSTRAINTS")]
		public string TxConstraintsDate3;

		/// <summary>
		/// Returns the value identified by list code and value code within one center. Only the
		/// list has to exist: with list L in center 5 but no value V, the row still comes back with
		/// UI_LIST and USER_LIST_CODE set, USER_LIST_VALUE_CODE and all slot values NULL,
		/// IS_ENABLED 1, and the slot definitions filled. If the list itself is absent the query
		/// yields no row, and the result is whatever ObjectFromDb gives for an empty result.
		/// </summary>
		public static UserListValueInfo GetUserListValueInfo(long idCenter, string userListCode, string userListValueCode)
		{
			StringBuilder sb = new StringBuilder();

			// The whole statement is plain text; each fragment begins with a space so consecutive
			// appends do not run together.
			sb.Append(" SELECT");


			sb.Append(" ARC07.UI_SYNC AS UI_LIST,");

			sb.Append(" ARC07.CD_CODE AS USER_LIST_CODE,");

			// Comes from the left-joined value table, so it is the only code column that can be
			// NULL.
			sb.Append(" ARC09.CD_CODE AS USER_LIST_VALUE_CODE,");


			// Each slot value is passed through only when its definition row was found. Example:
			// value V stores TEXT2 = 'x' but the list has no 'Text2' definition, so TEXT2 comes
			// back NULL.
			sb.Append(" CASE WHEN ARC08_TEXT1.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.TEXT1 END AS TEXT1,");
			sb.Append(" CASE WHEN ARC08_TEXT2.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.TEXT2 END AS TEXT2,");
			sb.Append(" CASE WHEN ARC08_TEXT3.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.TEXT3 END AS TEXT3,");

			// Numeric slots use the same CASE form, keyed on the numeric definition aliases.
			sb.Append(" CASE WHEN ARC08_NUMERIC1.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.NUMERIC1 END AS NUMERIC1,");
			sb.Append(" CASE WHEN ARC08_NUMERIC2.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.NUMERIC2 END AS NUMERIC2,");
			sb.Append(" CASE WHEN ARC08_NUMERIC3.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.NUMERIC3 END AS NUMERIC3,");

			sb.Append(" CASE WHEN ARC08_INTEGER1.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.INTEGER1 END AS INTEGER1,");
			sb.Append(" CASE WHEN ARC08_INTEGER2.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.INTEGER2 END AS INTEGER2,");
			sb.Append(" CASE WHEN ARC08_INTEGER3.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.INTEGER3 END AS INTEGER3,");

			// Bit slots use the same CASE form, keyed on the bit definition aliases.
			sb.Append(" CASE WHEN ARC08_BIT1.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.BIT1 END AS BIT1,");
			sb.Append(" CASE WHEN ARC08_BIT2.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.BIT2 END AS BIT2,");
			sb.Append(" CASE WHEN ARC08_BIT3.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.BIT3 END AS BIT3,");

			sb.Append(" CASE WHEN ARC08_DATE1.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.DATE1 END AS DATE1,");
			sb.Append(" CASE WHEN ARC08_DATE2.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.DATE2 END AS DATE2,");
			sb.Append(" CASE WHEN ARC08_DATE3.CD_FIELD_USER IS NULL THEN NULL ELSE ARC09.DATE3 END AS DATE3,");

			// Tests ARC09.UI_SYNC to detect that no value row matched, and then substitutes 1
			// instead of NULL.
			sb.Append(" CASE WHEN ARC09.UI_SYNC IS NULL THEN 1 ELSE ARC09.IS_ENABLED END AS IS_ENABLED,");

			// Definition columns for every slot, returned so the caller sees the list layout even
			// when no value row exists. The last pair has no trailing comma because FROM follows
			// directly.
			sb.Append(" ARC08_TEXT1.CD_FIELD_USER AS TEXT1_CD_FIELD_USER,");
			sb.Append(" ARC08_TEXT1.TX_CONSTRAINTS AS TEXT1_TX_CONSTRAINTS,");

			sb.Append(" ARC08_TEXT2.CD_FIELD_USER AS TEXT2_CD_FIELD_USER,");
			sb.Append(" ARC08_TEXT2.TX_CONSTRAINTS AS TEXT2_TX_CONSTRAINTS,");

			sb.Append(" ARC08_TEXT3.CD_FIELD_USER AS TEXT3_CD_FIELD_USER,");
			sb.Append(" ARC08_TEXT3.TX_CONSTRAINTS AS TEXT3_TX_CONSTRAINTS,");

			sb.Append(" ARC08_NUMERIC1.CD_FIELD_USER AS NUMERIC1_CD_FIELD_USER,");
			sb.Append(" ARC08_NUMERIC1.TX_CONSTRAINTS AS NUMERIC1_TX_CONSTRAINTS,");

			sb.Append(" ARC08_NUMERIC2.CD_FIELD_USER AS NUMERIC2_CD_FIELD_USER,");
			sb.Append(" ARC08_NUMERIC2.TX_CONSTRAINTS AS NUMERIC2_TX_CONSTRAINTS,");

			sb.Append(" ARC08_NUMERIC3.CD_FIELD_USER AS NUMERIC3_CD_FIELD_USER,");
			sb.Append(" ARC08_NUMERIC3.TX_CONSTRAINTS AS NUMERIC3_TX_CONSTRAINTS,");

			sb.Append(" ARC08_INTEGER1.CD_FIELD_USER AS INTEGER1_CD_FIELD_USER,");
			sb.Append(" ARC08_INTEGER1.TX_CONSTRAINTS AS INTEGER1_TX_CONSTRAINTS,");

			sb.Append(" ARC08_INTEGER2.CD_FIELD_USER AS INTEGER2_CD_FIELD_USER,");
			sb.Append(" ARC08_INTEGER2.TX_CONSTRAINTS AS INTEGER2_TX_CONSTRAINTS,");

			sb.Append(" ARC08_INTEGER3.CD_FIELD_USER AS INTEGER3_CD_FIELD_USER,");
			sb.Append(" ARC08_INTEGER3.TX_CONSTRAINTS AS INTEGER3_TX_CONSTRAINTS,");

			sb.Append(" ARC08_BIT1.CD_FIELD_USER AS BIT1_CD_FIELD_USER,");
			sb.Append(" ARC08_BIT1.TX_CONSTRAINTS AS BIT1_TX_CONSTRAINTS,");

			sb.Append(" ARC08_BIT2.CD_FIELD_USER AS BIT2_CD_FIELD_USER,");
			sb.Append(" ARC08_BIT2.TX_CONSTRAINTS AS BIT2_TX_CONSTRAINTS,");

			sb.Append(" ARC08_BIT3.CD_FIELD_USER AS BIT3_CD_FIELD_USER,");
			sb.Append(" ARC08_BIT3.TX_CONSTRAINTS AS BIT3_TX_CONSTRAINTS,");

			sb.Append(" ARC08_DATE1.CD_FIELD_USER AS DATE1_CD_FIELD_USER,");
			sb.Append(" ARC08_DATE1.TX_CONSTRAINTS AS DATE1_TX_CONSTRAINTS,");

			sb.Append(" ARC08_DATE2.CD_FIELD_USER AS DATE2_CD_FIELD_USER,");
			sb.Append(" ARC08_DATE2.TX_CONSTRAINTS AS DATE2_TX_CONSTRAINTS,");

			sb.Append(" ARC08_DATE3.CD_FIELD_USER AS DATE3_CD_FIELD_USER,");
			sb.Append(" ARC08_DATE3.TX_CONSTRAINTS AS DATE3_TX_CONSTRAINTS");

			// The list table drives the query; every other table is left-joined to it so missing
			// values or definitions never drop the row.
			sb.Append(" FROM");
			sb.Append(" ARC07_USERS_LISTS ARC07");

			// The value code is matched inside the join condition, not only in WHERE, so an
			// unmatched code leaves the list row with NULL value columns instead of removing it.
			sb.Append(" LEFT JOIN");

			sb.Append(" ARC09_USERS_LIST_VALUES ARC09");
			sb.Append(" ON ARC07.UI_SYNC = ARC09.UI_LIST");
			// Parameters are spliced into the SQL text through QueryFormatUtility.Q rather than
			// passed as command parameters.
			sb.Append(" AND ARC09.CD_CODE = " + QueryFormatUtility.Q(userListValueCode));

			// One alias of the definition table per slot, each restricted to a single
			// CD_FIELD_TABLE name. A second definition row for the same list and slot name would
			// repeat the whole result row.
			sb.Append(" LEFT JOIN");
			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_BIT1");
			sb.Append(" ON ARC08_BIT1.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_BIT1.CD_FIELD_TABLE = 'Bit1'");

			sb.Append(" LEFT JOIN");
			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_BIT2");
			sb.Append(" ON ARC08_BIT2.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_BIT2.CD_FIELD_TABLE = 'Bit2'");

			sb.Append(" LEFT JOIN");
			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_BIT3");
			sb.Append(" ON ARC08_BIT3.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_BIT3.CD_FIELD_TABLE = 'Bit3'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_TEXT1");
			sb.Append(" ON ARC08_TEXT1.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_TEXT1.CD_FIELD_TABLE = 'Text1'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_TEXT2");
			sb.Append(" ON ARC08_TEXT2.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_TEXT2.CD_FIELD_TABLE = 'Text2'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_TEXT3");
			sb.Append(" ON ARC08_TEXT3.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_TEXT3.CD_FIELD_TABLE = 'Text3'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_DATE1");
			sb.Append(" ON ARC08_DATE1.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_DATE1.CD_FIELD_TABLE = 'Date1'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_DATE2");
			sb.Append(" ON ARC08_DATE2.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_DATE2.CD_FIELD_TABLE = 'Date2'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_DATE3");
			sb.Append(" ON ARC08_DATE3.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_DATE3.CD_FIELD_TABLE = 'Date3'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_NUMERIC1");
			sb.Append(" ON ARC08_NUMERIC1.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_NUMERIC1.CD_FIELD_TABLE = 'Numeric1'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_NUMERIC2");
			sb.Append(" ON ARC08_NUMERIC2.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_NUMERIC2.CD_FIELD_TABLE = 'Numeric2'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_NUMERIC3");
			sb.Append(" ON ARC08_NUMERIC3.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_NUMERIC3.CD_FIELD_TABLE = 'Numeric3'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_INTEGER1");
			sb.Append(" ON ARC08_INTEGER1.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_INTEGER1.CD_FIELD_TABLE = 'Integer1'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_INTEGER2");
			sb.Append(" ON ARC08_INTEGER2.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_INTEGER2.CD_FIELD_TABLE = 'Integer2'");

			sb.Append(" LEFT JOIN");

			sb.Append(" ARC08_USERS_LIST_FIELDS ARC08_INTEGER3");
			sb.Append(" ON ARC08_INTEGER3.UI_LIST = ARC07.UI_SYNC");
			sb.Append(" AND ARC08_INTEGER3.CD_FIELD_TABLE = 'Integer3'");

			// Only the list table is filtered on center and code; the joined tables are tied to it
			// through UI_LIST.
			sb.Append(" WHERE");

			// The center filter applies to the list row, so a list code used in several centers
			// still resolves to that center's list.
			sb.Append(" ARC07.ID_CENTER = " + QueryFormatUtility.Q(idCenter));

			sb.Append(" AND ARC07.CD_CODE = " + QueryFormatUtility.Q(userListCode));
		
			// Keeps rows where no value was joined (UI_SYNC NULL) or where the joined value has
			// the requested code, matching the condition already placed on the join.
			sb.Append(" AND (ARC09.UI_SYNC IS NULL OR ARC09.CD_CODE = " + QueryFormatUtility.Q(userListValueCode) + ")");

			// The mapping from the reader row to this type is done by LoadFromDb below, called
			// through ObjectFromDb.
			return BObjectList.ObjectFromDb<UserListValueInfo>(sb.ToString());
		}


		#region IBOject implementation

		/// <summary>
		/// Copies one reader row into the fields, reading every column by alias name, so the SELECT
		/// column order does not have to follow this order.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			// Uses a literal alias here; it must match the 'AS UI_LIST' in the query text.
			UiList = GetBoValueGuid(r, "UI_LIST");
			UserListCode = GetBoValueString(r, USER_LIST_CODE);
			UserListValueCode = GetBoValueString(r, USER_LIST_VALUE_CODE);
			// Value slots are read by their plain column names, which the query keeps as aliases
			// for the CASE expressions.
			Text1 = GetBoValueString(r, "TEXT1");
			Text2 = GetBoValueString(r, "TEXT2");
			Text3 = GetBoValueString(r, "TEXT3");
			Numeric1 = GetBoValueDouble(r, "NUMERIC1");
			Numeric2 = GetBoValueDouble(r, "NUMERIC2");
			Numeric3 = GetBoValueDouble(r, "NUMERIC3");
			Integer1 = GetBoValueInteger(r, "INTEGER1");
			Integer2 = GetBoValueInteger(r, "INTEGER2");
			Integer3 = GetBoValueInteger(r, "INTEGER3");
			Bit1 = GetBoValueBoolean(r, "BIT1");
			Bit2 = GetBoValueBoolean(r, "BIT2");
			Bit3 = GetBoValueBoolean(r, "BIT3");
			Date1 = GetBoValueDatetime(r, "DATE1");
			Date2 = GetBoValueDatetime(r, "DATE2");
			Date3 = GetBoValueDatetime(r, "DATE3");
			// Receives 1 from the query when the value row is missing, otherwise the stored flag
			// of the value row.
			IsEnabled = GetBoValueBoolean(r, "IS_ENABLED");

			// The definition columns use the shared constants, so these names and the query
			// aliases match by construction as long as both keep using them.
			CdFieldUserText1 = GetBoValueString(r, TEXT1_CD_FIELD_USER);
			TxConstraintsText1 = GetBoValueString(r, TEXT1_TX_CONSTRAINTS);

			CdFieldUserText2 = GetBoValueString(r, TEXT2_CD_FIELD_USER);
			TxConstraintsText2 = GetBoValueString(r, TEXT2_TX_CONSTRAINTS);

			CdFieldUserText3 = GetBoValueString(r, TEXT3_CD_FIELD_USER);
			TxConstraintsText3 = GetBoValueString(r, TEXT3_TX_CONSTRAINTS);

			CdFieldUserNumeric1 = GetBoValueString(r, NUMERIC1_CD_FIELD_USER);
			TxConstraintsNumeric1 = GetBoValueString(r, NUMERIC1_TX_CONSTRAINTS);

			CdFieldUserNumeric2 = GetBoValueString(r, NUMERIC2_CD_FIELD_USER);
			TxConstraintsNumeric2 = GetBoValueString(r, NUMERIC2_TX_CONSTRAINTS);

			CdFieldUserNumeric3 = GetBoValueString(r, NUMERIC3_CD_FIELD_USER);
			TxConstraintsNumeric3 = GetBoValueString(r, NUMERIC3_TX_CONSTRAINTS);

			CdFieldUserInteger1 = GetBoValueString(r, INTEGER1_CD_FIELD_USER);
			TxConstraintsInteger1 = GetBoValueString(r, INTEGER1_TX_CONSTRAINTS);

			CdFieldUserInteger2 = GetBoValueString(r, INTEGER2_CD_FIELD_USER);
			TxConstraintsInteger2 = GetBoValueString(r, INTEGER2_TX_CONSTRAINTS);

			CdFieldUserInteger3 = GetBoValueString(r, INTEGER3_CD_FIELD_USER);
			TxConstraintsInteger3 = GetBoValueString(r, INTEGER3_TX_CONSTRAINTS);

			CdFieldUserBit1 = GetBoValueString(r, BIT1_CD_FIELD_USER);
			TxConstraintsBit1 = GetBoValueString(r, BIT1_TX_CONSTRAINTS);

			CdFieldUserBit2 = GetBoValueString(r, BIT2_CD_FIELD_USER);
			TxConstraintsBit2 = GetBoValueString(r, BIT2_TX_CONSTRAINTS);

			CdFieldUserBit3 = GetBoValueString(r, BIT3_CD_FIELD_USER);
			TxConstraintsBit3 = GetBoValueString(r, BIT3_TX_CONSTRAINTS);

			CdFieldUserDate1 = GetBoValueString(r, DATE1_CD_FIELD_USER);
			TxConstraintsDate1 = GetBoValueString(r, DATE1_TX_CONSTRAINTS);

			CdFieldUserDate2 = GetBoValueString(r, DATE2_CD_FIELD_USER);
			TxConstraintsDate2 = GetBoValueString(r, DATE2_TX_CONSTRAINTS);

			CdFieldUserDate3 = GetBoValueString(r, DATE3_CD_FIELD_USER);
			TxConstraintsDate3 = GetBoValueString(r, DATE3_TX_CONSTRAINTS);
		}

		#endregion
	}
}
