/*
 * Builds SQLite queries for two kinds of list, user list values and customer entities, and reads
 * their rows. Each of the two public classes pairs a plain result type with a nested type whose
 * Column attributes map query columns. Their static methods only forward to the nested type.
 * CreateTempTable drops and rebuilds one shared table, TMP_TABLE, from a generated SELECT; the
 * paged getters then read it back by ROWID range. So CreateTempTable must run first on the same
 * connection, and each class's rebuild replaces whatever the other left there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using SQLite.Net;
using SQLite.Net.Attributes;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;

namespace TaltaTor.Core.SQLNet {
    /// <summary>
    /// Plain result row for a user list: a code plus three slots each of text, real, integer, date
    /// and boolean. It is filled only by the nested type, with dates already converted to local
    /// time.
    /// </summary>
    public class UserListSearcherItem {
        public int RowId { get; set; }
        public string UserListItemCode { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public double? Numeric1 { get; set; }
        public double? Numeric2 { get; set; }
        public double? Numeric3 { get; set; }
        public int? Integer1 { get; set; }
        public int? Integer2 { get; set; }
        public int? Integer3 { get; set; }
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public DateTime? Date3 { get; set; }
        public bool? Bit1 { get; set; }
        public bool? Bit2 { get; set; }
        public bool? Bit3 { get; set; }

        /// <summary>
        /// Forwards to the nested type. Call it before GetUserListSearcherItems on the same
        /// connection, because that method reads only the table built here.
        /// </summary>
        public static void CreateTempTable(SQLiteConnection db, long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues) {
            __UserListSearcherItem.CreateTempTable(db, idCenter, idUser, userListCode, filter, order, limit, fields, additionalUserListValues);
        }

        /// <summary>
        /// Forwards to the nested type, which reads a page of TMP_TABLE as left by the last
        /// CreateTempTable call.
        /// </summary>
        public static List<UserListSearcherItem> GetUserListSearcherItems(SQLiteConnection db, long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, int? fromRowNumber, int? toRowNumber) {
            return __UserListSearcherItem.GetUserListSearcherItems(db, idCenter, idUser, userListCode, filter, order, limit, fields, fromRowNumber, toRowNumber);
        }

        /// <summary>
        /// Column-mapped shape of a TMP_TABLE row, used only to receive query results before they
        /// are copied into the public type.
        /// </summary>
        class __UserListSearcherItem {
            /// <summary>
            /// ROWID is SQLite's implicit row key, selected explicitly in the read query. In the
            /// freshly created table, rows number 1, 2, 3… in the order the INSERT's SELECT yields
            /// them, which is why paging by ROWID follows the requested order.
            /// </summary>
            [Column("ROWID")]
            public int RowId { get; set; }
            [Column("CD_CODE")]
            public string UserListItemCode { get; set; }
            [Column("TEXT1")]
            public string Text1 { get; set; }
            [Column("TEXT2")]
            public string Text2 { get; set; }
            [Column("TEXT3")]
            public string Text3 { get; set; }
            [Column("NUMERIC1")]
            public double? Numeric1 { get; set; }
            [Column("NUMERIC2")]
            public double? Numeric2 { get; set; }
            [Column("NUMERIC3")]
            public double? Numeric3 { get; set; }
            [Column("INTEGER1")]
            public int? Integer1 { get; set; }
            [Column("INTEGER2")]
            public int? Integer2 { get; set; }
            [Column("INTEGER3")]
            public int? Integer3 { get; set; }
            [Column("DATE1")]
            public DateTime? Date1 { get; set; }
            [Column("DATE2")]
            public DateTime? Date2 { get; set; }
            [Column("DATE3")]
            public DateTime? Date3 { get; set; }
            [Column("BIT1")]
            public bool? Bit1 { get; set; }
            [Column("BIT2")]
            public bool? Bit2 { get; set; }
            [Column("BIT3")]
            public bool? Bit3 { get; set; }

            public static void CreateTempTable(SQLiteConnection db, long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues) {
                // Schema of the working table. There is no declared key, so rows are addressed by
                // the implicit ROWID. Booleans are stored as INTEGER, and dates rely on the
                // DATETIME affinity.
                var create = @"CREATE TABLE TMP_TABLE (
                                    CD_CODE TEXT,
                                    TEXT1 TEXT,
                                    TEXT2 TEXT,
                                    TEXT3 TEXT,
                                    NUMERIC1 REAL,
                                    NUMERIC2 REAL,
                                    NUMERIC3 REAL,
                                    INTEGER1 INTEGER,
                                    INTEGER2 INTEGER,
                                    INTEGER3 INTEGER,
                                    DATE1 DATETIME,
                                    DATE2 DATETIME,
                                    DATE3 DATETIME,
                                    BIT1 INTEGER,
                                    BIT2 INTEGER,
                                    BIT3 INTEGER
                                )";

                // Dropping first lets the CREATE succeed even when an earlier call, from either
                // class, left TMP_TABLE behind.
                db.Execute("DROP TABLE IF EXISTS TMP_TABLE; ");
                db.Execute(create);

                // The INSERT column list and GetQuery's outer select list both come from the same
                // fields sequence in the same order, so values land positionally in the right
                // columns. For fields {Text1, Numeric1}, two columns are inserted and the other
                // TMP_TABLE columns stay NULL. Each string that GetValvaRexValue yields must name
                // a column of both TMP_TABLE and the arc09 subquery.
                create = $"INSERT INTO TMP_TABLE ({string.Join(",", fields.Select(f => f.GetValvaRexValue()))}) SELECT * FROM ({GetQuery(idCenter, idUser, userListCode, filter, order, limit, fields, additionalUserListValues)})";
                db.Execute(create);
            }

            public static List<UserListSearcherItem> GetUserListSearcherItems(SQLiteConnection db, long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, int? fromRowNumber, int? toRowNumber) {
                // Selecting ROWID alongside * is what fills RowId, since * alone does not return
                // the implicit key.
                string select = $"SELECT ROWID, * FROM TMP_TABLE";
                // The lower bound is exclusive and the upper bound inclusive: from 20, to 40
                // returns ROWIDs 21 through 40. Without a lower bound the upper one is ignored and
                // every row is returned.
                if (fromRowNumber.HasValue && fromRowNumber.HasValue) {
                    select += $" WHERE ROWID > {fromRowNumber.Value.Q()}";
                    if (toRowNumber.HasValue && toRowNumber.HasValue) {
                        select += $" AND ROWID <= {toRowNumber.Value.Q()}";
                    }
                }
                // Copies each mapped row into the public type. The three dates are treated as UTC:
                // SpecifyKind relabels the value without shifting it, then ConvertTime moves it to
                // local time. For example, a stored 10:00 reads as 12:00 on a UTC+2 machine, and
                // NULL stays NULL.
                var res = db.Query<__UserListSearcherItem>(select).Select(arg => {
                    var r = new UserListSearcherItem {
                        RowId = arg.RowId,
                        UserListItemCode = arg.UserListItemCode,
                        Text1 = arg.Text1,
                        Text2 = arg.Text2,
                        Text3 = arg.Text3,
                        Numeric1 = arg.Numeric1,
                        Numeric2 = arg.Numeric2,
                        Numeric3 = arg.Numeric3,
                        Integer1 = arg.Integer1,
                        Integer2 = arg.Integer2,
                        Integer3 = arg.Integer3,
                        Date1 = arg.Date1.HasValue ? TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(arg.Date1.Value, DateTimeKind.Utc), TimeZoneInfo.Local) : arg.Date1,
                        Date2 = arg.Date2.HasValue ? TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(arg.Date2.Value, DateTimeKind.Utc), TimeZoneInfo.Local) : arg.Date2,
                        Date3 = arg.Date3.HasValue ? TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(arg.Date3.Value, DateTimeKind.Utc), TimeZoneInfo.Local) : arg.Date3,
                        Bit1 = arg.Bit1,
                        Bit2 = arg.Bit2,
                        Bit3 = arg.Bit3
                    };
                    return r;
                });
                // ToList runs the query and materialises every row before returning.
                return res.ToList();
            }

            /// <summary>
            /// Produces the SELECT that feeds TMP_TABLE. Stored values for the list code and center
            /// are taken from arc07/arc09, except those whose code is overridden by an additional
            /// value. The additional values are added as literal rows, then is_enabled = 1, the
            /// caller's filter, the order and the limit are applied to the combined set.
            /// </summary>
            private static string GetQuery(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, List<UserListValue> additionalUserListValues) {
                // If ContainsReservedWord reports true for filter, order or limit, a bare
                // Exception is thrown before any SQL is built. Those three strings are later
                // spliced into the query as written.
                if (TaltaTor.Core.Business.UserListSearcherItem.ContainsReservedWord(filter)) {
                    throw new Exception();
                }
                if (TaltaTor.Core.Business.UserListSearcherItem.ContainsReservedWord(order)) {
                    throw new Exception();
                }
                if (TaltaTor.Core.Business.UserListSearcherItem.ContainsReservedWord(limit)) {
                    throw new Exception();
                }

                // The outer select list, with each field prefixed by the arc09 alias that the
                // outer derived table carries.
                string fs = $"{string.Join(",", fields.Select(f => $"arc09.{f.GetValvaRexValue()}"))}";

                // Each additional value becomes a one-row literal select whose 17 columns follow
                // the inner select's order exactly, ending with is_enabled; UNION pairs columns by
                // position, so both lists must change together. A field equal to its type's
                // MinValue is written as NULL. A bit is written only when that bit is among the
                // requested fields, otherwise NULL. Rows are joined with UNION, which also removes
                // exact duplicates.
                var additionalWhere = string.Join(" union ", additionalUserListValues.Select(a => $@"select
                                                                                            {(a.CdCode != null ? a.CdCode.ToString().Q() : "null")},
                                                                                            {(a.Text1 != null ? a.Text1.ToString().Q() : "null")},
                                                                                            {(a.Text2 != null ? a.Text2.ToString().Q() : "null")},
                                                                                            {(a.Text3 != null ? a.Text3.ToString().Q() : "null")},
                                                                                            {(a.Numeric1 != double.MinValue ? a.Numeric1.Q() : "null")},
                                                                                            {(a.Numeric2 != double.MinValue ? a.Numeric2.Q() : "null")},
                                                                                            {(a.Numeric3 != double.MinValue ? a.Numeric3.Q() : "null")},
                                                                                            {(a.Integer1 != int.MinValue ? a.Integer1.Q() : "null")},
                                                                                            {(a.Integer2 != int.MinValue ? a.Integer2.Q() : "null")},
                                                                                            {(a.Integer3 != int.MinValue ? a.Integer3.Q() : "null")},
                                                                                            {(fields.Contains(UserListSearcherFields.Bit1) ? a.Bit1.Q() : "null")},
                                                                                            {(fields.Contains(UserListSearcherFields.Bit2) ? a.Bit2.Q() : "null")},
                                                                                            {(fields.Contains(UserListSearcherFields.Bit3) ? a.Bit3.Q() : "null")},
                                                                                            {(a.Date1 != DateTime.MinValue ? a.Date1.Q() : "null")},
                                                                                            {(a.Date2 != DateTime.MinValue ? a.Date2.Q() : "null")},
                                                                                            {(a.Date3 != DateTime.MinValue ? a.Date3.Q() : "null")},
                                                                                            {a.IsEnabled.Q()}"));

                // Layers from the inside out: the stored rows exclude every code present in the
                // additional values, which lets a literal row replace a stored row with the same
                // code; with no additional values the IN list is empty, which SQLite accepts, and
                // NOT IN () keeps every row. The literal rows are then unioned in, and the
                // combination is filtered on is_enabled. In filter and order, only the exact
                // uppercase text CD_CODE is rewritten, for example CD_CODE = 'A' becomes
                // arc09.cd_code = 'A'. The limit string is appended after the keyword unchanged.
                return $@"select distinct 
                            {fs}
                    from
                        (select *
                         from
                            (select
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
                                arc09.is_enabled
                            from
                                arc07_users_lists arc07
                                inner join arc09_users_list_values arc09 on arc09.ui_list = arc07.ui_sync
                            where
                                arc07.cd_code = {userListCode.Q()}
                                and arc07.id_center = {idCenter.Q()}
                                and arc09.cd_code not in ({(additionalUserListValues.Count > 0 ? string.Join(", ", additionalUserListValues.Select(a => a.CdCode.Q())) : string.Empty)})) arc09
                        where
                            1 = 1
                            {(string.IsNullOrEmpty(additionalWhere) ? ") arc09" : "union " + additionalWhere + ") arc09")}
                    where
                        arc09.is_enabled = 1
                        {(string.IsNullOrEmpty(filter) ? string.Empty : $" and ({filter.Replace("CD_CODE", $"arc09.cd_code")})")}
                    {(string.IsNullOrEmpty(order) ? string.Empty : $" order by {order.Replace("CD_CODE", $"arc09.cd_code")}")}
                    {(string.IsNullOrEmpty(limit) ? string.Empty : $" limit {limit}")}";
            }

        }
    }

    /// <summary>
    /// Plain result row for a customer entity in its current revision, with Guids already converted
    /// from the stored blobs.
    /// </summary>
    public class EntityInfo {
        public int RowId { get; set; }
        public Guid UiEntity { get; set; }
        public bool IsPerson { get; set; }
        public string DsBusinessName { get; set; }
        public string TxFirstName { get; set; }
        public string TxLastName { get; set; }
        public string CdErpCode { get; set; }
        /// <summary>
        /// Filled from the revision's UI_SYNC column, while UiEntity comes from the revision's
        /// UI_ENTITY.
        /// </summary>
        public Guid UiRevEntity { get; set; }
        public string TxAddress { get; set; }
        public string TxZip { get; set; }
        public string TxCity { get; set; }
        public string TxProvince { get; set; }
        public string TxTaxCode { get; set; }
        public string TxVatCode { get; set; }

        /// <summary>
        /// Forwards to the nested type. Call it before the paged GetListOfCustomerWithFilter on the
        /// same connection.
        /// </summary>
        public static void CreateTempTable(SQLiteConnection db, string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, string customerFullName) {
            __EntityInfo.CreateTempTable(db, filterCategory, filterWord, idCenter, entityType, UiInstance, customerFullName);
        }

        /// <summary>
        /// Forwards to the nested type, which pages over the TMP_TABLE left by the last
        /// CreateTempTable call.
        /// </summary>
        public static List<EntityInfo> GetListOfCustomerWithFilter(SQLiteConnection db, string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, int? fromRowNumber, int? toRowNumber) {
            return __EntityInfo.GetListOfCustomerWithFilter(db, filterCategory, filterWord, idCenter, entityType, UiInstance, fromRowNumber, toRowNumber);
        }

        /// <summary>
        /// Forwards to the nested type, which runs the customer query directly, without TMP_TABLE,
        /// optionally capped at limit rows.
        /// </summary>
        public static List<EntityInfo> GetListOfCustomerWithFilter(SQLiteConnection db, string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, string customerFullName, int? limit = null) {
            return __EntityInfo.GetListOfCustomerWithFilter(db, filterCategory, filterWord, idCenter, entityType, UiInstance, customerFullName, limit);
        }

        /// <summary>
        /// Persons get their first and last name joined by a space, and C# turns a null part into
        /// empty text, so "A" and null give "A ". Other entities get the business name.
        /// </summary>
        public string FullName {
            get {
                if (IsPerson) {
                    return TxFirstName + " " + TxLastName;
                } else {
                    return DsBusinessName;
                }
            }
        }

        /// <summary>
        /// Joins address, zip and city with ", ", skipping null or empty parts, then appends the
        /// province in parentheses when present. Address "A", zip null, city "C" and province "P"
        /// give "A, C (P)"; all empty gives "".
        /// </summary>
        public string FullAddress {
            get {
                List<string> f = new List<string>() { TxAddress, TxZip, TxCity };
                var address = string.Join(", ", f.Where(s => !String.IsNullOrEmpty(s)));
                var province = string.IsNullOrEmpty(TxProvince) ? "" : " (" + TxProvince + ")";
                return $"{address}{province}";
            }
        }

        /// <summary>
        /// Column-mapped shape of a customer row. Both identifiers arrive as byte arrays and become
        /// Guids when copied.
        /// </summary>
        class __EntityInfo {
            [Column("ROWID")]
            public int RowId { get; set; }
            [Column("UI_ENTITY")]
            public byte[] UiEntity { get; set; }
            [Column("IS_PERSON")]
            public bool IsPerson { get; set; }
            [Column("DS_BUSINESS_NAME")]
            public string DsBusinessName { get; set; }
            [Column("TX_FIRST_NAME")]
            public string TxFirstName { get; set; }
            [Column("TX_LAST_NAME")]
            public string TxLastName { get; set; }
            [Column("CD_ERP_CODE")]
            public string CdErpCode { get; set; }
            [Column("UI_SYNC")]
            public byte[] UiRevEntity { get; set; }
            [Column("TX_ADDRESS")]
            public string TxAddress { get; set; }
            [Column("TX_ZIP")]
            public string TxZip { get; set; }
            [Column("TX_CITY")]
            public string TxCity { get; set; }
            [Column("TX_PROVINCE")]
            public string TxProvince { get; set; }
            [Column("TX_TAX_CODE")]
            public string TxTaxCode { get; set; }
            [Column("TX_VAT_CODE")]
            public string TxVatCode { get; set; }

            public static void CreateTempTable(SQLiteConnection db, string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, string customerFullName) {
                // CREATE TABLE AS SELECT takes its columns, including the computed TX_FULL_NAME,
                // from the query. No limit is passed, and rows arrive ordered by TX_FULL_NAME, so
                // ROWIDs follow that order.
                var create = $"CREATE TABLE TMP_TABLE AS SELECT * FROM ({GetCustomersFromDb(filterCategory, filterWord, idCenter, entityType, UiInstance, customerFullName)})";

                // The drop comes before the create so an existing TMP_TABLE, left by either class,
                // does not make the create fail.
                db.Execute("DROP TABLE IF EXISTS TMP_TABLE; ");
                db.Execute(create);
            }

            public static List<EntityInfo> GetListOfCustomerWithFilter(SQLiteConnection db, string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, int? fromRowNumber, int? toRowNumber) {
                // Same ROWID window as the user list reader: the lower bound is exclusive and the
                // upper bound inclusive, and without a lower bound every row is returned.
                string select = $"SELECT ROWID, * FROM TMP_TABLE";
                if (fromRowNumber.HasValue && fromRowNumber.HasValue) {
                    select += $" WHERE ROWID > {fromRowNumber.Value.Q()}";
                    if (toRowNumber.HasValue && toRowNumber.HasValue) {
                        select += $" AND ROWID <= {toRowNumber.Value.Q()}";
                    }
                }
                // new Guid(byte[]) needs exactly 16 bytes and throws on a null or wrongly sized
                // array, so each row must carry both identifiers as 16-byte blobs.
                var res = db.Query<__EntityInfo>(select).Select(arg => new EntityInfo {
                    RowId = arg.RowId,
                    UiEntity = new Guid(arg.UiEntity),
                    IsPerson = arg.IsPerson,
                    DsBusinessName = arg.DsBusinessName,
                    TxFirstName = arg.TxFirstName,
                    TxLastName = arg.TxLastName,
                    CdErpCode = arg.CdErpCode,
                    UiRevEntity = new Guid(arg.UiRevEntity),
                    TxAddress = arg.TxAddress,
                    TxZip = arg.TxZip,
                    TxCity = arg.TxCity,
                    TxProvince = arg.TxProvince,
                    TxTaxCode = arg.TxTaxCode,
                    TxVatCode = arg.TxVatCode,
                });
                return res.ToList();
            }

            /// <summary>
            /// Runs the generated query directly on the database, so the result reflects current
            /// data rather than an earlier TMP_TABLE snapshot.
            /// </summary>
            public static List<EntityInfo> GetListOfCustomerWithFilter(SQLiteConnection db, string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, string customerFullName, int? limit = null) {
                string select = GetCustomersFromDb(filterCategory, filterWord, idCenter, entityType, UiInstance, customerFullName, limit);
                var res = db.Query<__EntityInfo>(select).Select(arg => new EntityInfo {
                    RowId = arg.RowId,
                    UiEntity = new Guid(arg.UiEntity),
                    IsPerson = arg.IsPerson,
                    DsBusinessName = arg.DsBusinessName,
                    TxFirstName = arg.TxFirstName,
                    TxLastName = arg.TxLastName,
                    CdErpCode = arg.CdErpCode,
                    UiRevEntity = new Guid(arg.UiRevEntity),
                    TxAddress = arg.TxAddress,
                    TxZip = arg.TxZip,
                    TxCity = arg.TxCity,
                    TxProvince = arg.TxProvince,
                    TxTaxCode = arg.TxTaxCode,
                    TxVatCode = arg.TxVatCode
                });
                return res.ToList();
            }

            /// <summary>
            /// Builds the customer SELECT as a derived table, so the computed TX_FULL_NAME can be
            /// used by the outer WHERE and ORDER BY.
            /// </summary>
            private static string GetCustomersFromDb(string filterCategory, string filterWord, long idCenter, string entityType, System.Guid UiInstance, string customerFullName, int? limit = null) {
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                // Every alias repeats a Column attribute name in the nested type, which is how the
                // query result maps onto its properties.
                list.Add("ENTREV.UI_ENTITY AS UI_ENTITY");
                list.Add("ENTREV.IS_PERSON AS IS_PERSON");
                list.Add("ENTREV.DS_BUSINESS_NAME AS DS_BUSINESS_NAME");
                list.Add("ENTREV.TX_FIRST_NAME AS TX_FIRST_NAME");
                list.Add("ENTREV.TX_LAST_NAME AS TX_LAST_NAME");
                list.Add("ENTREV.CD_ERP_CODE AS CD_ERP_CODE");
                list.Add("ENTREV.UI_SYNC AS UI_SYNC");
                list.Add("ENTREV.TX_ADDRESS AS TX_ADDRESS");
                list.Add("ENTREV.TX_ZIP AS TX_ZIP");
                list.Add("ENTREV.TX_CITY AS TX_CITY");
                list.Add("ENTREV.TX_PROVINCE AS TX_PROVINCE");
                list.Add("ENTREV.TX_TAX_CODE AS TX_TAX_CODE");
                list.Add("ENTREV.TX_VAT_CODE AS TX_VAT_CODE");

                // In SQL, unlike FullName, a NULL first or last name makes the whole concatenation
                // NULL, so such a person gets a NULL full name.
                string fullName = " case when IS_PERSON then TX_FIRST_NAME || ' ' || TX_LAST_NAME else DS_BUSINESS_NAME  end AS TX_FULL_NAME";

                list.Add(fullName);
                string join = string.Join(", ", list.ToArray());
                // The search word is wrapped in % for a substring match, so "ab" becomes "%ab%". A
                // null word becomes "%%", which matches any non-null value. SQLite's LIKE ignores
                // ASCII case by default.
                filterWord = "%" + filterWord + "%";
                filterWord = filterWord.Q();
                // A row passes if any of the six columns matches the word. Separately, the
                // entity's main center must equal idCenter.
                string where = "   (   ENT.ID_MAIN_CENTER like " + filterWord + "        OR        ENTREV.DS_BUSINESS_NAME like " + filterWord + "        OR        ENTREV.CD_ERP_CODE like " + filterWord + "        OR        ENTREV.TX_FIRST_NAME || ' ' || ENTREV.TX_LAST_NAME like " + filterWord + "        OR        ENTREV.TX_TAX_CODE LIKE " + filterWord + "       OR        ENTREV.TX_VAT_CODE LIKE " + filterWord + "    )" + "   AND        ENT.ID_MAIN_CENTER = " + idCenter.Q();
                // The entity type is an optional exact match on the type code, which is why
                // TYPE_ENTITIES is joined.
                if (!string.IsNullOrEmpty(entityType)) {
                    where = where + " AND TYPEENT.CD_ENTITY_TYPE_CODE = " + entityType.Q();
                }
                // Joining through ENTITIES_CURRENT_REVISION on both the entity and the revision id
                // keeps only the revision marked current, which gives at most one row per entity
                // from that table.
                string query = " SELECT *" + "  FROM (" + "  SELECT        " + join + "    FROM       ARC04_ENTITIES_REVISIONS" + " " + "ENTREV" + "    INNER JOIN        ARC03_ENTITIES ENT" + "    ON " + " ENTREV.UI_ENTITY =  ENT.UI_SYNC" + "   INNER JOIN        ENTITIES_CURRENT_REVISION ENTCURREV" + "    ON ( ENT.UI_SYNC =  ENTCURREV.UI_ENTITY" + "   AND " + " ENTREV.UI_SYNC  =   ENTCURREV.UI_ENTITY_REV )" + "    INNER JOIN       TYPE_ENTITIES TYPEENT" + "    ON " + " TYPEENT.ID_ENTITY_TYPE =  ENT.ID_ENTITY_TYPE";

                query += "    WHERE 1 = 1 ";

                if (where != "") {
                    query = query + " AND " + where;
                }

                // Both the entity and its revision must be enabled.
                query += "AND " + " ENT.IS_ENABLED = 1 " + " AND ENTREV.IS_ENABLED = 1 ";

                // filterCategory is raw SQL inserted inside parentheses and evaluated inside the
                // derived table, so it can use the ENT, ENTREV and TYPEENT aliases.
                if (!string.IsNullOrEmpty(filterCategory)) {
                    query = query + " AND (" + filterCategory + ")";
                }

                // Closes the derived table. Everything after this point sees only the aliased
                // columns.
                query += " ) ";

                // The optional name search works on the computed TX_FULL_NAME; null, empty or
                // whitespace-only input adds no condition.
                if (!string.IsNullOrWhiteSpace(customerFullName)) {
                    query = query + " WHERE TX_FULL_NAME LIKE " + ("%" + customerFullName + "%").Q() + " ";
                }

                // Sorting by the computed name fixes the ROWID order when the result fills
                // TMP_TABLE. SQLite sorts NULL names first.
                query += " ORDER BY TX_FULL_NAME";

                // The limit applies after sorting, so it keeps the first names alphabetically.
                if (limit.HasValue) {
                    query = query + " LIMIT " + limit.Value.ToString();
                }

                return query;
            }

        }
    }
}
