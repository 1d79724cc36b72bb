/*
 * Maps rows of ARC09_USERS_LIST_VALUES to objects and builds the SQL that reads the values of one
 * user list for a center. Both public readers send their inputs through GetQuery. GetQuery checks
 * the filter, order and limit fragments against a reserved-word list. It then joins the stored
 * values to their list, replaces stored rows with caller-supplied values that have the same codes,
 * and appends the fragments. Each reader wraps that text in its own outer select and returns
 * either the codes or a single object filled by LoadFromDb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    [BClass("ARC09_USERS_LIST_VALUES")]
    public class UserListValue : BObject
    {
        #region Constants

        /// <summary>
        /// Column names used in three places: the BField attributes, LoadFromDb reads, and, for
        /// ColCdCode, the rewrite of filter and order text in GetQuery.
        /// </summary>
        public const string ColUiList = "UI_LIST";
        public const string ColCdCode = "CD_CODE";
        public const string ColText1 = "TEXT1";
        public const string ColText2 = "TEXT2";
        public const string ColText3 = "TEXT3";
        public const string ColNumeric1 = "NUMERIC1";
        public const string ColNumeric2 = "NUMERIC2";
        public const string ColNumeric3 = "NUMERIC3";
        public const string ColInteger1 = "INTEGER1";
        public const string ColInteger2 = "INTEGER2";
        public const string ColInteger3 = "INTEGER3";
        public const string ColBit1 = "BIT1";
        public const string ColBit2 = "BIT2";
        public const string ColBit3 = "BIT3";
        public const string ColDate1 = "DATE1";
        public const string ColDate2 = "DATE2";
        public const string ColDate3 = "DATE3";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        /// <summary>
        /// Same string as the BClass attribute on this class.
        /// </summary>
        public const string TableName = "ARC09_USERS_LIST_VALUES";
        #endregion

        #region Fields

        /// <summary>
        /// Each field maps to the column named in its attribute, and LoadFromDb fills them in the
        /// same order as the column list built in GetQuery.
        /// </summary>
        [BField(ColUiList, true)]
        public Guid UiList;
        [BField(ColCdCode, true)]
        public string CdCode;
        [BField(ColText1)]
        public string Text1;
        [BField(ColText2)]
        public string Text2;
        [BField(ColText3)]
        public string Text3;
        /// <summary>
        /// In GetQuery, double.MinValue in a numeric field of an additional value is written as SQL
        /// null rather than as a number.
        /// </summary>
        [BField(ColNumeric1)]
        public double Numeric1;
        [BField(ColNumeric2)]
        public double Numeric2;
        [BField(ColNumeric3)]
        public double Numeric3;
        /// <summary>
        /// int.MinValue in an integer field of an additional value is written as SQL null by
        /// GetQuery.
        /// </summary>
        [BField(ColInteger1)]
        public int Integer1;
        [BField(ColInteger2)]
        public int Integer2;
        [BField(ColInteger3)]
        public int Integer3;
        /// <summary>
        /// Bit fields are always written as values by GetQuery and never as null.
        /// </summary>
        [BField(ColBit1)]
        public bool Bit1;
        [BField(ColBit2)]
        public bool Bit2;
        [BField(ColBit3)]
        public bool Bit3;
        /// <summary>
        /// DateTime.MinValue in a date field of an additional value is written as SQL null by
        /// GetQuery.
        /// </summary>
        [BField(ColDate1)]
        public DateTime Date1;
        [BField(ColDate2)]
        public DateTime Date2;
        [BField(ColDate3)]
        public DateTime Date3;
        /// <summary>
        /// The outer query keeps only rows with is_enabled = 1, so an additional value with
        /// IsEnabled false is dropped, and so is the stored row it replaces.
        /// </summary>
        [BField(ColIsEnabled)]
        public bool IsEnabled;
        [BField(ColIdUsInsert)]
        public long IdUsInsert;
        [BField(ColDtInsert)]
        public DateTime DtInsert;
        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;
        [BField(ColDtUpdate)]
        public DateTime DtUpdate;
        [BField(ColUiSync)]
        public Guid UiSync;

        #endregion

        #region Methods

        /// <summary>
        /// GetQuery throws when the helper reports that filter, order or limit contains any of
        /// these entries, because those three strings are pasted into the SQL as they are.
        /// </summary>
        private static readonly string[] _ReservedWords = { "SELECT", "DROP", "CREATE", "DELETE", "UPDATE", "TRUNCATE", ";", "--", "/*" };

        /// <summary>
        /// Will return a list of codes
        /// </summary>
        public static IEnumerable<string> GetUserListItemsCodes(long idCenter, long idUser, string userListCode, List<UserListValue> additionalUserListValues)
        {
            // Calls the full overload with no filter, order or limit, so the query returns every
            // enabled value of the list plus the additional values.
            return GetUserListItemsCodes(idCenter, idUser, userListCode, null, null, null, additionalUserListValues);
        }

        /// <summary>
        /// Will return a list of codes
        /// </summary>
        public static IEnumerable<string> GetUserListItemsCodes(long idCenter, long idUser, string userListCode, string filter, string order, string limit, List<UserListValue> additionalUserListValues)
        {
            #region -) Build the query

            // The list must not be null, because GetQuery calls Count and Select on it.
            var sql = GetQuery(idCenter, idUser, userListCode, filter, order, limit, additionalUserListValues);
            // The built query is wrapped so that only the code column is selected, in the order
            // the inner query produced.
            sql = @"select
                        arc09.cd_code
                     from
                        (" + sql + @") arc09";

            #endregion

            // Each row of the single selected column becomes one string in the result.
            return App.Instance.Db.QueryStringArray(sql);
        }

        /// <summary>
        /// Will return the first user list item that satisfies the query
        /// </summary>
        public static UserListValue GetFirstUserListItem(long idCenter, long idUser, string userListCode, string filter, string order, string limit, List<UserListValue> additionalUserListValuesProperties)
        {
            #region -) Build the query

            // GetQuery checks the filter, order and limit text and throws before any SQL runs if
            // one of them is rejected.
            var sql = GetQuery(idCenter, idUser, userListCode, filter, order, limit, additionalUserListValuesProperties);
            // Limits the wrapped query to one row. When an order fragment was given, that row is
            // the first in that order; a caller's limit still applies inside the wrapper first.
            sql = @"select
                        arc09.*
                     from
                        (" + sql + @") arc09
                     limit
                        1";

            #endregion

            // The selected row is turned into a UserListValue by the object-list helper, which
            // fills it through LoadFromDb.
            return BObjectList.ObjectFromDb<UserListValue>(sql);
        }

        /// <summary>
        /// Returns a query ready to be executed
        /// </summary>
        private static string GetQuery(long idCenter, long idUser, string userListCode, string filter, string order, string limit, List<UserListValue> additionalUserListValues)
        {
            // A match on any of the three fragments throws a plain Exception with no message, so
            // the caller cannot tell which fragment was rejected.
            if (UserListSearcherItem.ContainsReservedWord(filter, _ReservedWords))
                throw new Exception();

            if (UserListSearcherItem.ContainsReservedWord(order, _ReservedWords))
                throw new Exception();

            if (UserListSearcherItem.ContainsReservedWord(limit, _ReservedWords))
                throw new Exception();

            // Builds one select per additional value, joined with union. Each select has 23
            // columns in the stored-row order: null for ui_list, the code, 3 texts, 3 numerics, 3
            // integers, 3 bits, 3 dates, is_enabled, then 5 nulls for the audit and sync columns.
            // For example, two additional values give "select … union select …", and an empty list
            // gives an empty string.
            var additionalUserListValuesQuery = string.Join(" union ", additionalUserListValues.Select(a => @"select
                                                                                                                null,
                                                                                                                " + (a.CdCode == null ? "null" : QueryFormatUtility.Q(a.CdCode.ToString())) + @",
                                                                                                                " + (a.Text1 == null ? "null" : QueryFormatUtility.Q(a.Text1.ToString())) + @",
                                                                                                                " + (a.Text2 == null ? "null" : QueryFormatUtility.Q(a.Text2.ToString())) + @",
                                                                                                                " + (a.Text3 == null ? "null" : QueryFormatUtility.Q(a.Text3.ToString())) + @",
                                                                                                                " + (a.Numeric1 == double.MinValue ? "null" : QueryFormatUtility.Q(a.Numeric1)) + @",
                                                                                                                " + (a.Numeric2 == double.MinValue ? "null" : QueryFormatUtility.Q(a.Numeric2)) + @",
                                                                                                                " + (a.Numeric3 == double.MinValue ? "null" : QueryFormatUtility.Q(a.Numeric3)) + @",
                                                                                                                " + (a.Integer1 == int.MinValue ? "null" : QueryFormatUtility.Q(a.Integer1)) + @",
                                                                                                                " + (a.Integer2 == int.MinValue ? "null" : QueryFormatUtility.Q(a.Integer2)) + @",
                                                                                                                " + (a.Integer3 == int.MinValue ? "null" : QueryFormatUtility.Q(a.Integer3)) + @",
                                                                                                                " + QueryFormatUtility.Q(a.Bit1) + @",
                                                                                                                " + QueryFormatUtility.Q(a.Bit2) + @",
                                                                                                                " + QueryFormatUtility.Q(a.Bit3) + @",
                                                                                                                " + (a.Date1 == DateTime.MinValue ? "null" : QueryFormatUtility.Q(a.Date1)) + @",
                                                                                                                " + (a.Date2 == DateTime.MinValue ? "null" : QueryFormatUtility.Q(a.Date2)) + @",
                                                                                                                " + (a.Date3 == DateTime.MinValue ? "null" : QueryFormatUtility.Q(a.Date3)) + @",
                                                                                                                " + QueryFormatUtility.Q(a.IsEnabled) + @",
                                                                                                                null,
                                                                                                                null,
                                                                                                                null,
                                                                                                                null,
                                                                                                                null"));

            // The innermost select reads stored values whose list has the given code and center,
            // and drops any row whose code appears among the additional values. The additional
            // rows are then added with union, which also removes identical duplicate rows. The
            // outer level filters on is_enabled and appends the caller fragments. In the filter
            // and order text, every case-sensitive occurrence of "CD_CODE" becomes
            // "arc09.cd_code", so "CD_CODE like 'A%'" becomes "arc09.cd_code like 'A%'". The limit
            // text is pasted unchanged.
            return @"select *
                    from
                        (select *
                         from
                            (select
                                arc09.ui_list,
                                arc09.cd_code,
                                arc09.text1,
                                arc09.text2,
                                arc09.text3,
                                arc09.numeric1,
                                arc09.numeric2,
                                arc09.numeric3,
                                arc09.integer1,
                                arc09.integer2,
                                arc09.integer3,
                                arc09.bit1,
                                arc09.bit2,
                                arc09.bit3,
                                arc09.date1,
                                arc09.date2,
                                arc09.date3,
                                arc09.is_enabled,
                                arc09.id_us_insert,
                                arc09.dt_insert,
                                arc09.id_us_update,
                                arc09.dt_update,
                                arc09.ui_sync
                            from
                                arc07_users_lists arc07
                                inner join arc09_users_list_values arc09 on arc09.ui_list = arc07.ui_sync
                            where
                                arc07.cd_code = " + QueryFormatUtility.Q(userListCode) + @"
                                and arc07.id_center = " + QueryFormatUtility.Q(idCenter) + @"
                                and arc09.cd_code not in (" + (additionalUserListValues.Count > 0 ? string.Join(", ", additionalUserListValues.Select(a => QueryFormatUtility.Q(a.CdCode))) : string.Empty) + @")) arc09
                        where
                            1 = 1
                            " + (string.IsNullOrEmpty(additionalUserListValuesQuery) ? ") arc09" : "union " + additionalUserListValuesQuery + ") arc09") + @"
                    where
                        arc09.is_enabled = 1
                        " + (string.IsNullOrEmpty(filter) ? string.Empty : " and (" + filter.Replace(UserListValue.ColCdCode, "arc09.cd_code") + ")") + @"
                    " + (string.IsNullOrEmpty(order) ? string.Empty : " order by " + order.Replace(UserListValue.ColCdCode, "arc09.cd_code")) + @"
                    " + (string.IsNullOrEmpty(limit) ? string.Empty : " limit " + limit);
        }

        /// <summary>
        /// Loads values from a db row
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            // Every column is read by its constant name through the base-class helpers, in the
            // order the fields are declared.
            UiList = GetBoValueGuid(r, ColUiList);
            CdCode = GetBoValueString(r, ColCdCode);
            Text1 = GetBoValueString(r, ColText1);
            Text2 = GetBoValueString(r, ColText2);
            Text3 = GetBoValueString(r, ColText3);
            Numeric1 = GetBoValueDouble(r, ColNumeric1);
            Numeric2 = GetBoValueDouble(r, ColNumeric2);
            Numeric3 = GetBoValueDouble(r, ColNumeric3);
            Integer1 = GetBoValueInteger(r, ColInteger1);
            Integer2 = GetBoValueInteger(r, ColInteger2);
            Integer3 = GetBoValueInteger(r, ColInteger3);
            Bit1 = GetBoValueBoolean(r, ColBit1);
            Bit2 = GetBoValueBoolean(r, ColBit2);
            Bit3 = GetBoValueBoolean(r, ColBit3);
            Date1 = GetBoValueDatetime(r, ColDate1);
            Date2 = GetBoValueDatetime(r, ColDate2);
            Date3 = GetBoValueDatetime(r, ColDate3);
            // Read as a boolean like the bit columns, although the query compares it with 1.
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            // The audit user columns are read as long values, and the rows added by GetQuery leave
            // them null.
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            // The sync Guid is also the value that rows of the list table are joined on in
            // GetQuery, while UiList holds the list's key.
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion
    }
}
