/*
 * Maps rows of the WFL19_INSTANCES_USERS_LISTS_CHANGES table to InstanceUserListChange objects and
 * offers two static database operations on that table. Each row holds a change action for one list
 * value code, identified by instance, step, index and list. It also holds sixteen value slots
 * (three text, three numeric, three integer, three bit, three date and one enabled flag), and each
 * slot keeps a previous value, a current value, an assignment rule id, and a variable namespace,
 * name and key. GetInstanceUsersListsChanges reads every row of one instance through
 * BObjectList.FromDb, and DeleteUsersListsChanges removes rows by their UI_SYNC value. LoadFromDb
 * copies one reader row into the fields by column name. The Col constants are the column names
 * shared by the SQL text and LoadFromDb, so the class reads the table correctly only while those
 * constants, the BField strings and the real columns agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Data;
using System.Data;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// BClass binds the type to its table by name. The same text is repeated in TableName below,
    /// which is what the hand-written SQL in this class uses, so a table rename has to change both
    /// the attribute and the constant.
    /// </summary>
    [BClass("WFL19_INSTANCES_USERS_LISTS_CHANGES")]
    public class InstanceUserListChange : BObject
    {
        /// <summary>
        /// Column names exactly as they appear in the table. LoadFromDb and both SQL statements
        /// refer to columns only through these constants, but the BField attributes on the fields
        /// repeat the same names as literal strings, so a column rename needs both copies changed.
        /// </summary>
        public const string ColUiInstance = "UI_INSTANCE";
        public const string ColIdStep = "ID_STEP";
        public const string ColPrIndex = "PR_INDEX";
        public const string ColTxAlias = "TX_ALIAS";
        public const string ColUiList = "UI_LIST";
        public const string ColCdUserListCodeLog = "CD_USER_LIST_CODE_LOG";
        public const string ColCdUserListValueCode = "CD_USER_LIST_VALUE_CODE";
        public const string ColIdChangeAction = "ID_CHANGE_ACTION";
        /// <summary>
        /// From here the columns come in groups of six per value slot: PREVIOUS, CURRENT,
        /// ID_..._ASSIGNMENT_RULE, and TX_..._VARIABLE_NAMESPACE, _NAME and _KEY. The slots run in
        /// the order TEXT1 to 3, NUMERIC1 to 3, INTEGER1 to 3, BIT1 to 3, DATE1 to 3 and
        /// IS_ENABLED, and the fields and LoadFromDb follow the same order.
        /// </summary>
        public const string ColText1Previous = "TEXT1_PREVIOUS";
        public const string ColText1Current = "TEXT1_CURRENT";
        public const string ColIdText1AssignmentRule = "ID_TEXT1_ASSIGNMENT_RULE";
        public const string ColTxText1VariableNamespace = "TX_TEXT1_VARIABLE_NAMESPACE";
        public const string ColTxText1VariableName = "TX_TEXT1_VARIABLE_NAME";
        public const string ColTxText1VariableKey = "TX_TEXT1_VARIABLE_KEY";
        public const string ColText2Previous = "TEXT2_PREVIOUS";
        public const string ColText2Current = "TEXT2_CURRENT";
        public const string ColIdText2AssignmentRule = "ID_TEXT2_ASSIGNMENT_RULE";
        public const string ColTxText2VariableNamespace = "TX_TEXT2_VARIABLE_NAMESPACE";
        public const string ColTxText2VariableName = "TX_TEXT2_VARIABLE_NAME";
        public const string ColTxText2VariableKey = "TX_TEXT2_VARIABLE_KEY";
        public const string ColText3Previous = "TEXT3_PREVIOUS";
        public const string ColText3Current = "TEXT3_CURRENT";
        public const string ColIdText3AssignmentRule = "ID_TEXT3_ASSIGNMENT_RULE";
        public const string ColTxText3VariableNamespace = "TX_TEXT3_VARIABLE_NAMESPACE";
        public const string ColTxText3VariableName = "TX_TEXT3_VARIABLE_NAME";
        public const string ColTxText3VariableKey = "TX_TEXT3_VARIABLE_KEY";
        public const string ColNumeric1Previous = "NUMERIC1_PREVIOUS";
        public const string ColNumeric1Current = "NUMERIC1_CURRENT";
        public const string ColIdNumeric1AssignmentRule = "ID_NUMERIC1_ASSIGNMENT_RULE";
        public const string ColTxNumeric1VariableNamespace = "TX_NUMERIC1_VARIABLE_NAMESPACE";
        public const string ColTxNumeric1VariableName = "TX_NUMERIC1_VARIABLE_NAME";
        public const string ColTxNumeric1VariableKey = "TX_NUMERIC1_VARIABLE_KEY";
        public const string ColNumeric2Previous = "NUMERIC2_PREVIOUS";
        public const string ColNumeric2Current = "NUMERIC2_CURRENT";
        public const string ColIdNumeric2AssignmentRule = "ID_NUMERIC2_ASSIGNMENT_RULE";
        public const string ColTxNumeric2VariableNamespace = "TX_NUMERIC2_VARIABLE_NAMESPACE";
        public const string ColTxNumeric2VariableName = "TX_NUMERIC2_VARIABLE_NAME";
        public const string ColTxNumeric2VariableKey = "TX_NUMERIC2_VARIABLE_KEY";
        public const string ColNumeric3Previous = "NUMERIC3_PREVIOUS";
        public const string ColNumeric3Current = "NUMERIC3_CURRENT";
        public const string ColIdNumeric3AssignmentRule = "ID_NUMERIC3_ASSIGNMENT_RULE";
        public const string ColTxNumeric3VariableNamespace = "TX_NUMERIC3_VARIABLE_NAMESPACE";
        public const string ColTxNumeric3VariableName = "TX_NUMERIC3_VARIABLE_NAME";
        public const string ColTxNumeric3VariableKey = "TX_NUMERIC3_VARIABLE_KEY";
        public const string ColInteger1Previous = "INTEGER1_PREVIOUS";
        public const string ColInteger1Current = "INTEGER1_CURRENT";
        public const string ColIdInteger1AssignmentRule = "ID_INTEGER1_ASSIGNMENT_RULE";
        public const string ColTxInteger1VariableNamespace = "TX_INTEGER1_VARIABLE_NAMESPACE";
        public const string ColTxInteger1VariableName = "TX_INTEGER1_VARIABLE_NAME";
        public const string ColTxInteger1VariableKey = "TX_INTEGER1_VARIABLE_KEY";
        public const string ColInteger2Previous = "INTEGER2_PREVIOUS";
        public const string ColInteger2Current = "INTEGER2_CURRENT";
        public const string ColIdInteger2AssignmentRule = "ID_INTEGER2_ASSIGNMENT_RULE";
        public const string ColTxInteger2VariableNamespace = "TX_INTEGER2_VARIABLE_NAMESPACE";
        public const string ColTxInteger2VariableName = "TX_INTEGER2_VARIABLE_NAME";
        public const string ColTxInteger2VariableKey = "TX_INTEGER2_VARIABLE_KEY";
        public const string ColInteger3Previous = "INTEGER3_PREVIOUS";
        public const string ColInteger3Current = "INTEGER3_CURRENT";
        public const string ColIdInteger3AssignmentRule = "ID_INTEGER3_ASSIGNMENT_RULE";
        public const string ColTxInteger3VariableNamespace = "TX_INTEGER3_VARIABLE_NAMESPACE";
        public const string ColTxInteger3VariableName = "TX_INTEGER3_VARIABLE_NAME";
        public const string ColTxInteger3VariableKey = "TX_INTEGER3_VARIABLE_KEY";
        public const string ColBit1Previous = "BIT1_PREVIOUS";
        public const string ColBit1Current = "BIT1_CURRENT";
        public const string ColIdBit1AssignmentRule = "ID_BIT1_ASSIGNMENT_RULE";
        public const string ColTxBit1VariableNamespace = "TX_BIT1_VARIABLE_NAMESPACE";
        public const string ColTxBit1VariableName = "TX_BIT1_VARIABLE_NAME";
        public const string ColTxBit1VariableKey = "TX_BIT1_VARIABLE_KEY";
        public const string ColBit2Previous = "BIT2_PREVIOUS";
        public const string ColBit2Current = "BIT2_CURRENT";
        public const string ColIdBit2AssignmentRule = "ID_BIT2_ASSIGNMENT_RULE";
        public const string ColTxBit2VariableNamespace = "TX_BIT2_VARIABLE_NAMESPACE";
        public const string ColTxBit2VariableName = "TX_BIT2_VARIABLE_NAME";
        public const string ColTxBit2VariableKey = "TX_BIT2_VARIABLE_KEY";
        public const string ColBit3Previous = "BIT3_PREVIOUS";
        public const string ColBit3Current = "BIT3_CURRENT";
        public const string ColIdBit3AssignmentRule = "ID_BIT3_ASSIGNMENT_RULE";
        public const string ColTxBit3VariableNamespace = "TX_BIT3_VARIABLE_NAMESPACE";
        public const string ColTxBit3VariableName = "TX_BIT3_VARIABLE_NAME";
        public const string ColTxBit3VariableKey = "TX_BIT3_VARIABLE_KEY";
        public const string ColDate1Previous = "DATE1_PREVIOUS";
        public const string ColDate1Current = "DATE1_CURRENT";
        public const string ColIdDate1AssignmentRule = "ID_DATE1_ASSIGNMENT_RULE";
        public const string ColTxDate1VariableNamespace = "TX_DATE1_VARIABLE_NAMESPACE";
        public const string ColTxDate1VariableName = "TX_DATE1_VARIABLE_NAME";
        public const string ColTxDate1VariableKey = "TX_DATE1_VARIABLE_KEY";
        public const string ColDate2Previous = "DATE2_PREVIOUS";
        public const string ColDate2Current = "DATE2_CURRENT";
        public const string ColIdDate2AssignmentRule = "ID_DATE2_ASSIGNMENT_RULE";
        public const string ColTxDate2VariableNamespace = "TX_DATE2_VARIABLE_NAMESPACE";
        public const string ColTxDate2VariableName = "TX_DATE2_VARIABLE_NAME";
        public const string ColTxDate2VariableKey = "TX_DATE2_VARIABLE_KEY";
        public const string ColDate3Previous = "DATE3_PREVIOUS";
        public const string ColDate3Current = "DATE3_CURRENT";
        public const string ColIdDate3AssignmentRule = "ID_DATE3_ASSIGNMENT_RULE";
        public const string ColTxDate3VariableNamespace = "TX_DATE3_VARIABLE_NAMESPACE";
        public const string ColTxDate3VariableName = "TX_DATE3_VARIABLE_NAME";
        public const string ColTxDate3VariableKey = "TX_DATE3_VARIABLE_KEY";
        /// <summary>
        /// IS_ENABLED is the one unnumbered slot, but it has the same six-column shape as the
        /// numbered ones.
        /// </summary>
        public const string ColIsEnabledPrevious = "IS_ENABLED_PREVIOUS";
        public const string ColIsEnabledCurrent = "IS_ENABLED_CURRENT";
        public const string ColIdIsEnabledAssignmentRule = "ID_IS_ENABLED_ASSIGNMENT_RULE";
        public const string ColTxIsEnabledVariableNamespace = "TX_IS_ENABLED_VARIABLE_NAMESPACE";
        public const string ColTxIsEnabledVariableName = "TX_IS_ENABLED_VARIABLE_NAME";
        public const string ColTxIsEnabledVariableKey = "TX_IS_ENABLED_VARIABLE_KEY";
        /// <summary>
        /// Bookkeeping columns that sit outside the six-column groups: the insert and update user
        /// and time, and UI_SYNC, which is the only column DeleteUsersListsChanges filters on.
        /// </summary>
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        /// <summary>
        /// This is the name the interpolated SQL strings use. It holds the same text as the BClass
        /// attribute on the class.
        /// </summary>
        public const string TableName = "WFL19_INSTANCES_USERS_LISTS_CHANGES";
        
        #region FIELDS

        /// <summary>
        /// Five fields carry isKey: true: UiInstance, IdStep, PrIndex, UiList and
        /// CdUserListValueCode. A row is identified by that combination. TxAlias and
        /// CdUserListCodeLog sit between them in the declaration but are not part of the key.
        /// </summary>
        [BField("UI_INSTANCE", isKey: true)]
        public Guid UiInstance; 

        /// <summary>
        /// IdStep is a long while PrIndex is an int. LoadFromDb reads them with GetBoValueLong and
        /// GetBoValueInteger respectively, so changing either field type needs the matching getter
        /// change there.
        /// </summary>
        [BField("ID_STEP", isKey: true)]
        public long IdStep; 

        [BField("PR_INDEX", isKey: true)]
        public int PrIndex; 

        [BField("TX_ALIAS")]
        public string TxAlias; 

        [BField("UI_LIST", isKey: true)]
        public Guid UiList; 

        [BField("CD_USER_LIST_CODE_LOG")]
        public string CdUserListCodeLog; 

        /// <summary>
        /// This is the only string-typed key part. GetInstanceUsersListsChanges filters on
        /// UiInstance alone, so every value code of the instance comes back.
        /// </summary>
        [BField("CD_USER_LIST_VALUE_CODE", isKey: true)]
        public string CdUserListValueCode; 

        /// <summary>
        /// Stored as a plain int. This class assigns no meaning to its values and does not check
        /// their range.
        /// </summary>
        [BField("ID_CHANGE_ACTION")]
        public int IdChangeAction;

        /// <summary>
        /// Each slot keeps the value before and after the change in its own pair of fields. The
        /// field type depends on the slot: string for TEXT, double for NUMERIC, int for INTEGER,
        /// bool for BIT and IS_ENABLED, and DateTime for DATE.
        /// </summary>
        [BField("TEXT1_PREVIOUS")]
        public string Text1Previous; 

        [BField("TEXT1_CURRENT")]
        public string Text1Current; 

        /// <summary>
        /// Assignment rule ids are ints in every slot. The three variable strings that follow are
        /// stored as read, and nothing in this class checks that namespace, name and key are filled
        /// in together.
        /// </summary>
        [BField("ID_TEXT1_ASSIGNMENT_RULE")]
        public int IdText1AssignmentRule;

        [BField("TX_TEXT1_VARIABLE_NAMESPACE")]
        public string TxText1VariableNamespace; 

        [BField("TX_TEXT1_VARIABLE_NAME")]
        public string TxText1VariableName; 

        [BField("TX_TEXT1_VARIABLE_KEY")]
        public string TxText1VariableKey; 

        [BField("TEXT2_PREVIOUS")]
        public string Text2Previous; 

        [BField("TEXT2_CURRENT")]
        public string Text2Current; 

        [BField("ID_TEXT2_ASSIGNMENT_RULE")]
        public int IdText2AssignmentRule;

        [BField("TX_TEXT2_VARIABLE_NAMESPACE")]
        public string TxText2VariableNamespace; 

        [BField("TX_TEXT2_VARIABLE_NAME")]
        public string TxText2VariableName; 

        [BField("TX_TEXT2_VARIABLE_KEY")]
        public string TxText2VariableKey; 

        [BField("TEXT3_PREVIOUS")]
        public string Text3Previous; 

        [BField("TEXT3_CURRENT")]
        public string Text3Current; 

        [BField("ID_TEXT3_ASSIGNMENT_RULE")]
        public int IdText3AssignmentRule;

        [BField("TX_TEXT3_VARIABLE_NAMESPACE")]
        public string TxText3VariableNamespace; 

        [BField("TX_TEXT3_VARIABLE_NAME")]
        public string TxText3VariableName; 

        [BField("TX_TEXT3_VARIABLE_KEY")]
        public string TxText3VariableKey; 

        /// <summary>
        /// Numeric slots are held as double and filled by GetBoValueDouble. Switching these fields
        /// to another numeric type would also require a different getter in LoadFromDb.
        /// </summary>
        [BField("NUMERIC1_PREVIOUS")]
        public double Numeric1Previous; 

        [BField("NUMERIC1_CURRENT")]
        public double Numeric1Current; 

        [BField("ID_NUMERIC1_ASSIGNMENT_RULE")]
        public int IdNumeric1AssignmentRule;

        [BField("TX_NUMERIC1_VARIABLE_NAMESPACE")]
        public string TxNumeric1VariableNamespace; 

        [BField("TX_NUMERIC1_VARIABLE_NAME")]
        public string TxNumeric1VariableName; 

        [BField("TX_NUMERIC1_VARIABLE_KEY")]
        public string TxNumeric1VariableKey; 

        [BField("NUMERIC2_PREVIOUS")]
        public double Numeric2Previous; 

        [BField("NUMERIC2_CURRENT")]
        public double Numeric2Current; 

        [BField("ID_NUMERIC2_ASSIGNMENT_RULE")]
        public int IdNumeric2AssignmentRule;

        [BField("TX_NUMERIC2_VARIABLE_NAMESPACE")]
        public string TxNumeric2VariableNamespace; 

        [BField("TX_NUMERIC2_VARIABLE_NAME")]
        public string TxNumeric2VariableName; 

        [BField("TX_NUMERIC2_VARIABLE_KEY")]
        public string TxNumeric2VariableKey; 

        [BField("NUMERIC3_PREVIOUS")]
        public double Numeric3Previous; 

        [BField("NUMERIC3_CURRENT")]
        public double Numeric3Current; 

        [BField("ID_NUMERIC3_ASSIGNMENT_RULE")]
        public int IdNumeric3AssignmentRule;

        [BField("TX_NUMERIC3_VARIABLE_NAMESPACE")]
        public string TxNumeric3VariableNamespace; 

        [BField("TX_NUMERIC3_VARIABLE_NAME")]
        public string TxNumeric3VariableName; 

        [BField("TX_NUMERIC3_VARIABLE_KEY")]
        public string TxNumeric3VariableKey; 

        /// <summary>
        /// Integer slots are int, read with GetBoValueInteger, the same getter used for all the
        /// assignment rule ids.
        /// </summary>
        [BField("INTEGER1_PREVIOUS")]
        public int Integer1Previous; 

        [BField("INTEGER1_CURRENT")]
        public int Integer1Current; 

        [BField("ID_INTEGER1_ASSIGNMENT_RULE")]
        public int IdInteger1AssignmentRule;

        [BField("TX_INTEGER1_VARIABLE_NAMESPACE")]
        public string TxInteger1VariableNamespace; 

        [BField("TX_INTEGER1_VARIABLE_NAME")]
        public string TxInteger1VariableName; 

        [BField("TX_INTEGER1_VARIABLE_KEY")]
        public string TxInteger1VariableKey; 

        [BField("INTEGER2_PREVIOUS")]
        public int Integer2Previous; 

        [BField("INTEGER2_CURRENT")]
        public int Integer2Current; 

        [BField("ID_INTEGER2_ASSIGNMENT_RULE")]
        public int IdInteger2AssignmentRule;

        [BField("TX_INTEGER2_VARIABLE_NAMESPACE")]
        public string TxInteger2VariableNamespace; 

        [BField("TX_INTEGER2_VARIABLE_NAME")]
        public string TxInteger2VariableName; 

        [BField("TX_INTEGER2_VARIABLE_KEY")]
        public string TxInteger2VariableKey; 

        [BField("INTEGER3_PREVIOUS")]
        public int Integer3Previous; 

        [BField("INTEGER3_CURRENT")]
        public int Integer3Current; 

        [BField("ID_INTEGER3_ASSIGNMENT_RULE")]
        public int IdInteger3AssignmentRule;

        [BField("TX_INTEGER3_VARIABLE_NAMESPACE")]
        public string TxInteger3VariableNamespace; 

        [BField("TX_INTEGER3_VARIABLE_NAME")]
        public string TxInteger3VariableName; 

        [BField("TX_INTEGER3_VARIABLE_KEY")]
        public string TxInteger3VariableKey; 

        /// <summary>
        /// Bit slots are bool, read with GetBoValueBoolean.
        /// </summary>
        [BField("BIT1_PREVIOUS")]
        public bool Bit1Previous; 

        [BField("BIT1_CURRENT")]
        public bool Bit1Current; 

        [BField("ID_BIT1_ASSIGNMENT_RULE")]
        public int IdBit1AssignmentRule;

        [BField("TX_BIT1_VARIABLE_NAMESPACE")]
        public string TxBit1VariableNamespace; 

        [BField("TX_BIT1_VARIABLE_NAME")]
        public string TxBit1VariableName; 

        [BField("TX_BIT1_VARIABLE_KEY")]
        public string TxBit1VariableKey; 

        [BField("BIT2_PREVIOUS")]
        public bool Bit2Previous; 

        [BField("BIT2_CURRENT")]
        public bool Bit2Current; 

        [BField("ID_BIT2_ASSIGNMENT_RULE")]
        public int IdBit2AssignmentRule;

        [BField("TX_BIT2_VARIABLE_NAMESPACE")]
        public string TxBit2VariableNamespace; 

        [BField("TX_BIT2_VARIABLE_NAME")]
        public string TxBit2VariableName; 

        [BField("TX_BIT2_VARIABLE_KEY")]
        public string TxBit2VariableKey; 

        [BField("BIT3_PREVIOUS")]
        public bool Bit3Previous; 

        [BField("BIT3_CURRENT")]
        public bool Bit3Current; 

        [BField("ID_BIT3_ASSIGNMENT_RULE")]
        public int IdBit3AssignmentRule;

        [BField("TX_BIT3_VARIABLE_NAMESPACE")]
        public string TxBit3VariableNamespace; 

        [BField("TX_BIT3_VARIABLE_NAME")]
        public string TxBit3VariableName; 

        [BField("TX_BIT3_VARIABLE_KEY")]
        public string TxBit3VariableKey; 

        /// <summary>
        /// Date slots are the non-nullable DateTime value type, so these fields can never hold null
        /// themselves. What a missing database value turns into is decided by GetBoValueDatetime.
        /// </summary>
        [BField("DATE1_PREVIOUS")]
        public DateTime Date1Previous; 

        [BField("DATE1_CURRENT")]
        public DateTime Date1Current; 

        [BField("ID_DATE1_ASSIGNMENT_RULE")]
        public int IdDate1AssignmentRule;

        [BField("TX_DATE1_VARIABLE_NAMESPACE")]
        public string TxDate1VariableNamespace; 

        [BField("TX_DATE1_VARIABLE_NAME")]
        public string TxDate1VariableName; 

        [BField("TX_DATE1_VARIABLE_KEY")]
        public string TxDate1VariableKey; 

        [BField("DATE2_PREVIOUS")]
        public DateTime Date2Previous; 

        [BField("DATE2_CURRENT")]
        public DateTime Date2Current; 

        [BField("ID_DATE2_ASSIGNMENT_RULE")]
        public int IdDate2AssignmentRule;

        [BField("TX_DATE2_VARIABLE_NAMESPACE")]
        public string TxDate2VariableNamespace; 

        [BField("TX_DATE2_VARIABLE_NAME")]
        public string TxDate2VariableName; 

        [BField("TX_DATE2_VARIABLE_KEY")]
        public string TxDate2VariableKey; 

        [BField("DATE3_PREVIOUS")]
        public DateTime Date3Previous; 

        [BField("DATE3_CURRENT")]
        public DateTime Date3Current; 

        [BField("ID_DATE3_ASSIGNMENT_RULE")]
        public int IdDate3AssignmentRule;

        [BField("TX_DATE3_VARIABLE_NAMESPACE")]
        public string TxDate3VariableNamespace; 

        [BField("TX_DATE3_VARIABLE_NAME")]
        public string TxDate3VariableName; 

        [BField("TX_DATE3_VARIABLE_KEY")]
        public string TxDate3VariableKey; 

        /// <summary>
        /// The enabled flag pair is bool, like the bit slots, and is read with GetBoValueBoolean.
        /// </summary>
        [BField("IS_ENABLED_PREVIOUS")]
        public bool IsEnabledPrevious; 

        [BField("IS_ENABLED_CURRENT")]
        public bool IsEnabledCurrent; 

        [BField("ID_IS_ENABLED_ASSIGNMENT_RULE")]
        public int IdIsEnabledAssignmentRule;

        [BField("TX_IS_ENABLED_VARIABLE_NAMESPACE")]
        public string TxIsEnabledVariableNamespace; 

        [BField("TX_IS_ENABLED_VARIABLE_NAME")]
        public string TxIsEnabledVariableName; 

        [BField("TX_IS_ENABLED_VARIABLE_KEY")]
        public string TxIsEnabledVariableKey; 

        /// <summary>
        /// User ids here are long, unlike the int assignment rule ids. Each user id is paired with
        /// its DateTime.
        /// </summary>
        [BField("ID_US_INSERT")]
        public long IdUsInsert; 

        [BField("DT_INSERT")]
        public DateTime DtInsert; 

        [BField("ID_US_UPDATE")]
        public long IdUsUpdate; 

        [BField("DT_UPDATE")]
        public DateTime DtUpdate; 

        /// <summary>
        /// UiSync is not a key field, yet DeleteUsersListsChanges selects rows by it. One delete
        /// call therefore removes every row sharing a given value, whatever its instance, step or
        /// list.
        /// </summary>
        [BField("UI_SYNC")]
        public Guid UiSync; 

        #endregion

        /// <summary>
        /// Returns every row whose UI_INSTANCE equals the argument, across all steps, indexes,
        /// lists and value codes. The query has no ORDER BY, so the list comes back in whatever
        /// order the database produces. BObjectList.FromDb turns the result into typed objects.
        /// </summary>
        public static List<InstanceUserListChange> GetInstanceUsersListsChanges(Guid uiInstance)
        {
            // The Guid is written into the SQL text through its Q extension. SELECT * brings every
            // column, and LoadFromDb picks them out by name, so the physical column order of the
            // table does not matter here.
            var txSql = $" SELECT * FROM {TableName} WHERE {ColUiInstance} = {uiInstance.Q()}";

            return BObjectList.FromDb<InstanceUserListChange>(txSql);
        }
        /// <summary>
        /// Deletes, in a single statement run through App.Instance.Db.QueryExec, every row whose
        /// UI_SYNC equals any of the given values. Because the parameter is params, callers can
        /// pass one or more Guids directly or hand over an existing array.
        /// </summary>
        public static void DeleteUsersListsChanges(params Guid[] uiSyncToDelete)
        {
            // Each Guid goes through Q and the pieces are joined with commas. For example, two
            // values a and b give Q(a),Q(b), which becomes the body of the IN list. A Guid passed
            // twice simply appears twice and matches the same rows.
            var txUiSyncToDelete = string.Join(",", uiSyncToDelete.Select(ui => ui.Q()));
            // The filter uses UI_SYNC alone, not the five key columns and not UI_INSTANCE, so the
            // delete is not confined to one instance.
            var txSql = $" DELETE FROM {TableName} WHERE {ColUiSync} IN ({txUiSyncToDelete})";
            App.Instance.Db.QueryExec(txSql);
        }

        /// <summary>
        /// Overrides the BObject hook to fill this object from the reader's current row. Each field
        /// is assigned through its Col constant using the GetBoValue getter that matches the
        /// field's C# type: Guid, Long, Integer, String, Double, Boolean or Datetime. Every
        /// declared field is assigned, so an object filled again from another row keeps nothing
        /// from the first.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            // The key parts and the two non-key descriptors come first, in declaration order.
            // UiInstance read here is the value GetInstanceUsersListsChanges filtered on.
            UiInstance = GetBoValueGuid(r, ColUiInstance);
            IdStep = GetBoValueLong(r, ColIdStep);
            PrIndex = GetBoValueInteger(r, ColPrIndex);
            TxAlias = GetBoValueString(r, ColTxAlias);
            UiList = GetBoValueGuid(r, ColUiList);
            CdUserListCodeLog = GetBoValueString(r, ColCdUserListCodeLog);
            CdUserListValueCode = GetBoValueString(r, ColCdUserListValueCode);
            IdChangeAction = GetBoValueInteger(r, ColIdChangeAction);
            // From here each block of six lines reads one slot: previous, current, rule id, then
            // namespace, name and key. The order mirrors the constants, so a new slot is easiest
            // to add by copying one whole block and changing its type-specific getter.
            Text1Previous = GetBoValueString(r, ColText1Previous);
            Text1Current = GetBoValueString(r, ColText1Current);
            IdText1AssignmentRule = GetBoValueInteger(r, ColIdText1AssignmentRule);
            TxText1VariableNamespace = GetBoValueString(r, ColTxText1VariableNamespace);
            TxText1VariableName = GetBoValueString(r, ColTxText1VariableName);
            TxText1VariableKey = GetBoValueString(r, ColTxText1VariableKey);
            Text2Previous = GetBoValueString(r, ColText2Previous);
            Text2Current = GetBoValueString(r, ColText2Current);
            IdText2AssignmentRule = GetBoValueInteger(r, ColIdText2AssignmentRule);
            TxText2VariableNamespace = GetBoValueString(r, ColTxText2VariableNamespace);
            TxText2VariableName = GetBoValueString(r, ColTxText2VariableName);
            TxText2VariableKey = GetBoValueString(r, ColTxText2VariableKey);
            Text3Previous = GetBoValueString(r, ColText3Previous);
            Text3Current = GetBoValueString(r, ColText3Current);
            IdText3AssignmentRule = GetBoValueInteger(r, ColIdText3AssignmentRule);
            TxText3VariableNamespace = GetBoValueString(r, ColTxText3VariableNamespace);
            TxText3VariableName = GetBoValueString(r, ColTxText3VariableName);
            TxText3VariableKey = GetBoValueString(r, ColTxText3VariableKey);
            // Numeric slots switch to GetBoValueDouble for the previous and current values. Their
            // rule ids and variable strings still use the integer and string getters.
            Numeric1Previous = GetBoValueDouble(r, ColNumeric1Previous);
            Numeric1Current = GetBoValueDouble(r, ColNumeric1Current);
            IdNumeric1AssignmentRule = GetBoValueInteger(r, ColIdNumeric1AssignmentRule);
            TxNumeric1VariableNamespace = GetBoValueString(r, ColTxNumeric1VariableNamespace);
            TxNumeric1VariableName = GetBoValueString(r, ColTxNumeric1VariableName);
            TxNumeric1VariableKey = GetBoValueString(r, ColTxNumeric1VariableKey);
            Numeric2Previous = GetBoValueDouble(r, ColNumeric2Previous);
            Numeric2Current = GetBoValueDouble(r, ColNumeric2Current);
            IdNumeric2AssignmentRule = GetBoValueInteger(r, ColIdNumeric2AssignmentRule);
            TxNumeric2VariableNamespace = GetBoValueString(r, ColTxNumeric2VariableNamespace);
            TxNumeric2VariableName = GetBoValueString(r, ColTxNumeric2VariableName);
            TxNumeric2VariableKey = GetBoValueString(r, ColTxNumeric2VariableKey);
            Numeric3Previous = GetBoValueDouble(r, ColNumeric3Previous);
            Numeric3Current = GetBoValueDouble(r, ColNumeric3Current);
            IdNumeric3AssignmentRule = GetBoValueInteger(r, ColIdNumeric3AssignmentRule);
            TxNumeric3VariableNamespace = GetBoValueString(r, ColTxNumeric3VariableNamespace);
            TxNumeric3VariableName = GetBoValueString(r, ColTxNumeric3VariableName);
            TxNumeric3VariableKey = GetBoValueString(r, ColTxNumeric3VariableKey);
            // For integer slots, all three numeric columns of the group (previous, current and
            // rule id) go through GetBoValueInteger.
            Integer1Previous = GetBoValueInteger(r, ColInteger1Previous);
            Integer1Current = GetBoValueInteger(r, ColInteger1Current);
            IdInteger1AssignmentRule = GetBoValueInteger(r, ColIdInteger1AssignmentRule);
            TxInteger1VariableNamespace = GetBoValueString(r, ColTxInteger1VariableNamespace);
            TxInteger1VariableName = GetBoValueString(r, ColTxInteger1VariableName);
            TxInteger1VariableKey = GetBoValueString(r, ColTxInteger1VariableKey);
            Integer2Previous = GetBoValueInteger(r, ColInteger2Previous);
            Integer2Current = GetBoValueInteger(r, ColInteger2Current);
            IdInteger2AssignmentRule = GetBoValueInteger(r, ColIdInteger2AssignmentRule);
            TxInteger2VariableNamespace = GetBoValueString(r, ColTxInteger2VariableNamespace);
            TxInteger2VariableName = GetBoValueString(r, ColTxInteger2VariableName);
            TxInteger2VariableKey = GetBoValueString(r, ColTxInteger2VariableKey);
            Integer3Previous = GetBoValueInteger(r, ColInteger3Previous);
            Integer3Current = GetBoValueInteger(r, ColInteger3Current);
            IdInteger3AssignmentRule = GetBoValueInteger(r, ColIdInteger3AssignmentRule);
            TxInteger3VariableNamespace = GetBoValueString(r, ColTxInteger3VariableNamespace);
            TxInteger3VariableName = GetBoValueString(r, ColTxInteger3VariableName);
            TxInteger3VariableKey = GetBoValueString(r, ColTxInteger3VariableKey);
            // Bit slots use GetBoValueBoolean for the value pair only.
            Bit1Previous = GetBoValueBoolean(r, ColBit1Previous);
            Bit1Current = GetBoValueBoolean(r, ColBit1Current);
            IdBit1AssignmentRule = GetBoValueInteger(r, ColIdBit1AssignmentRule);
            TxBit1VariableNamespace = GetBoValueString(r, ColTxBit1VariableNamespace);
            TxBit1VariableName = GetBoValueString(r, ColTxBit1VariableName);
            TxBit1VariableKey = GetBoValueString(r, ColTxBit1VariableKey);
            Bit2Previous = GetBoValueBoolean(r, ColBit2Previous);
            Bit2Current = GetBoValueBoolean(r, ColBit2Current);
            IdBit2AssignmentRule = GetBoValueInteger(r, ColIdBit2AssignmentRule);
            TxBit2VariableNamespace = GetBoValueString(r, ColTxBit2VariableNamespace);
            TxBit2VariableName = GetBoValueString(r, ColTxBit2VariableName);
            TxBit2VariableKey = GetBoValueString(r, ColTxBit2VariableKey);
            Bit3Previous = GetBoValueBoolean(r, ColBit3Previous);
            Bit3Current = GetBoValueBoolean(r, ColBit3Current);
            IdBit3AssignmentRule = GetBoValueInteger(r, ColIdBit3AssignmentRule);
            TxBit3VariableNamespace = GetBoValueString(r, ColTxBit3VariableNamespace);
            TxBit3VariableName = GetBoValueString(r, ColTxBit3VariableName);
            TxBit3VariableKey = GetBoValueString(r, ColTxBit3VariableKey);
            // Date slots use GetBoValueDatetime. The same getter later fills DtInsert and
            // DtUpdate.
            Date1Previous = GetBoValueDatetime(r, ColDate1Previous);
            Date1Current = GetBoValueDatetime(r, ColDate1Current);
            IdDate1AssignmentRule = GetBoValueInteger(r, ColIdDate1AssignmentRule);
            TxDate1VariableNamespace = GetBoValueString(r, ColTxDate1VariableNamespace);
            TxDate1VariableName = GetBoValueString(r, ColTxDate1VariableName);
            TxDate1VariableKey = GetBoValueString(r, ColTxDate1VariableKey);
            Date2Previous = GetBoValueDatetime(r, ColDate2Previous);
            Date2Current = GetBoValueDatetime(r, ColDate2Current);
            IdDate2AssignmentRule = GetBoValueInteger(r, ColIdDate2AssignmentRule);
            TxDate2VariableNamespace = GetBoValueString(r, ColTxDate2VariableNamespace);
            TxDate2VariableName = GetBoValueString(r, ColTxDate2VariableName);
            TxDate2VariableKey = GetBoValueString(r, ColTxDate2VariableKey);
            Date3Previous = GetBoValueDatetime(r, ColDate3Previous);
            Date3Current = GetBoValueDatetime(r, ColDate3Current);
            IdDate3AssignmentRule = GetBoValueInteger(r, ColIdDate3AssignmentRule);
            TxDate3VariableNamespace = GetBoValueString(r, ColTxDate3VariableNamespace);
            TxDate3VariableName = GetBoValueString(r, ColTxDate3VariableName);
            TxDate3VariableKey = GetBoValueString(r, ColTxDate3VariableKey);
            // The enabled flag group follows the bit-slot pattern exactly.
            IsEnabledPrevious = GetBoValueBoolean(r, ColIsEnabledPrevious);
            IsEnabledCurrent = GetBoValueBoolean(r, ColIsEnabledCurrent);
            IdIsEnabledAssignmentRule = GetBoValueInteger(r, ColIdIsEnabledAssignmentRule);
            TxIsEnabledVariableNamespace = GetBoValueString(r, ColTxIsEnabledVariableNamespace);
            TxIsEnabledVariableName = GetBoValueString(r, ColTxIsEnabledVariableName);
            TxIsEnabledVariableKey = GetBoValueString(r, ColTxIsEnabledVariableKey);
            // The bookkeeping fields are read last. Reading UiSync lets the values from a
            // GetInstanceUsersListsChanges result be passed straight to DeleteUsersListsChanges,
            // which then removes those rows along with any others that share the same UiSync
            // values.
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
