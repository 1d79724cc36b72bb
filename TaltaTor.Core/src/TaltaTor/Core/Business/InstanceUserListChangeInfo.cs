/*
 * Holds one logged change to a user-list entry of an instance, read from the table
 * WFL19_INSTANCES_USERS_LISTS_CHANGES. Each row carries identifying columns, a change-action code,
 * and sixteen value groups: three each of text, numeric, integer, bit and date, plus an enabled
 * flag. Each group holds a previous and a current value, an assignment-rule code, and a variable
 * namespace, name and key. GetInstanceUsersListsChanges builds one SELECT that turns the action id
 * and the sixteen rule ids into codes through LEFT JOINs, then passes it to BObjectList.FromDb,
 * while LoadFromDb is the override that copies one reader row into the fields. ExistChanges only
 * counts the rows. The query's column names and aliases, the BField names and the names read in
 * LoadFromDb must all stay in step with each other.
 */
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The sixteen value groups share one layout. Adding or renaming a column in one group usually
    /// has to be repeated in three places: the field list, LoadFromDb, and the SELECT in
    /// GetInstanceUsersListsChanges.
    /// </summary>
    public class InstanceUserListChangeInfo : BObject
    {
        /// <summary>
        /// These seventeen names are not physical columns of WFL19_INSTANCES_USERS_LISTS_CHANGES;
        /// the query produces each one with AS from a joined lookup table. Holding them as
        /// constants gives the BField attributes and LoadFromDb one shared spelling. The SQL
        /// string, however, repeats every alias literally, so renaming a constant without editing
        /// the query makes LoadFromDb ask for a column the query no longer returns.
        /// </summary>
        private const string ColCdChangeAction = "CD_INSTANCE_USER_LIST_CHANGE_ACTION";
        /// <summary>
        /// The sixteen rule aliases differ only by suffix. For example, the join turns the stored
        /// ID_TEXT1_ASSIGNMENT_RULE into CD_USER_LIST_ASSIGNMENT_RULE_TEXT1 by looking the id up in
        /// the TEXT1_ASS alias of TYPE_USERS_LISTS_ASSIGNMENTS.
        /// </summary>
        private const string ColCdAssignmentRuleText1 = "CD_USER_LIST_ASSIGNMENT_RULE_TEXT1";
        private const string ColCdAssignmentRuleText2 = "CD_USER_LIST_ASSIGNMENT_RULE_TEXT2";
        private const string ColCdAssignmentRuleText3 = "CD_USER_LIST_ASSIGNMENT_RULE_TEXT3";
        private const string ColCdAssignmentRuleNumeric1 = "CD_USER_LIST_ASSIGNMENT_RULE_NUMERIC1";
        private const string ColCdAssignmentRuleNumeric2 = "CD_USER_LIST_ASSIGNMENT_RULE_NUMERIC2";
        private const string ColCdAssignmentRuleNumeric3 = "CD_USER_LIST_ASSIGNMENT_RULE_NUMERIC3";
        private const string ColCdAssignmentRuleDate1 = "CD_USER_LIST_ASSIGNMENT_RULE_DATE1";
        private const string ColCdAssignmentRuleDate2 = "CD_USER_LIST_ASSIGNMENT_RULE_DATE2";
        private const string ColCdAssignmentRuleDate3 = "CD_USER_LIST_ASSIGNMENT_RULE_DATE3";
        private const string ColCdAssignmentRuleBit1 = "CD_USER_LIST_ASSIGNMENT_RULE_BIT1";
        private const string ColCdAssignmentRuleBit2 = "CD_USER_LIST_ASSIGNMENT_RULE_BIT2";
        private const string ColCdAssignmentRuleBit3 = "CD_USER_LIST_ASSIGNMENT_RULE_BIT3";
        private const string ColCdAssignmentRuleInteger1 = "CD_USER_LIST_ASSIGNMENT_RULE_INTEGER1";
        private const string ColCdAssignmentRuleInteger2 = "CD_USER_LIST_ASSIGNMENT_RULE_INTEGER2";
        private const string ColCdAssignmentRuleInteger3 = "CD_USER_LIST_ASSIGNMENT_RULE_INTEGER3";
        private const string ColCdAssignmentRuleIsEnabled = "CD_USER_LIST_ASSIGNMENT_RULE_IS_ENABLED";

        /// <summary>
        /// UiInstance is the only column either static method filters on. Every object returned by
        /// GetInstanceUsersListsChanges therefore has this field equal to the Guid that was passed
        /// in.
        /// </summary>
        [BField("UI_INSTANCE")]
        public Guid UiInstance;
        [BField("ID_STEP")]
        public long IdStep;
        [BField("PR_INDEX")]
        public int PrIndex;
        [BField("TX_ALIAS")]
        public string TxAlias;
        /// <summary>
        /// UiList, CdUserListCodeLog and CdUserListValueCode are read straight from WFL19; none of
        /// the three passes through a join.
        /// </summary>
        [BField("UI_LIST")]
        public Guid UiList;
        [BField("CD_USER_LIST_CODE_LOG")]
        public string CdUserListCodeLog;
        [BField("CD_USER_LIST_VALUE_CODE")]
        public string CdUserListValueCode;
        /// <summary>
        /// Filled from the joined action lookup, not from the base table. The table's own
        /// ID_CHANGE_ACTION is used only in the join condition and is never selected, so the object
        /// carries the resolved code and not the id.
        /// </summary>
        [BField(ColCdChangeAction)]
        public string CdChangeAction;
        /// <summary>
        /// First value group. Every group repeats the same six columns: _PREVIOUS and _CURRENT hold
        /// the value pair, the rule code comes from a join, and the TX_..._VARIABLE_NAMESPACE,
        /// _NAME and _KEY columns are read from the table unchanged.
        /// </summary>
        [BField("TEXT1_PREVIOUS")]
        public string Text1Previous;
        [BField("TEXT1_CURRENT")]
        public string Text1Current;
        /// <summary>
        /// Rule code for this group. The join is LEFT, so a row whose rule id is NULL or matches no
        /// lookup row still appears, with this column NULL in the result set.
        /// </summary>
        [BField(ColCdAssignmentRuleText1)]
        public string CdText1AssignmentRule;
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
        [BField(ColCdAssignmentRuleText2)]
        public string CdText2AssignmentRule;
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
        [BField(ColCdAssignmentRuleText3)]
        public string CdText3AssignmentRule;
        [BField("TX_TEXT3_VARIABLE_NAMESPACE")]
        public string TxText3VariableNamespace;
        [BField("TX_TEXT3_VARIABLE_NAME")]
        public string TxText3VariableName;
        [BField("TX_TEXT3_VARIABLE_KEY")]
        public string TxText3VariableKey;
        /// <summary>
        /// Numeric groups are held as double and read with GetBoValueDouble, while the integer
        /// groups use int. Moving a column between the two kinds means changing the field type and
        /// the reader call together.
        /// </summary>
        [BField("NUMERIC1_PREVIOUS")]
        public double Numeric1Previous;
        [BField("NUMERIC1_CURRENT")]
        public double Numeric1Current;
        [BField(ColCdAssignmentRuleNumeric1)]
        public string CdNumeric1AssignmentRule;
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
        [BField(ColCdAssignmentRuleNumeric2)]
        public string CdNumeric2AssignmentRule;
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
        [BField(ColCdAssignmentRuleNumeric3)]
        public string CdNumeric3AssignmentRule;
        [BField("TX_NUMERIC3_VARIABLE_NAMESPACE")]
        public string TxNumeric3VariableNamespace;
        [BField("TX_NUMERIC3_VARIABLE_NAME")]
        public string TxNumeric3VariableName;
        [BField("TX_NUMERIC3_VARIABLE_KEY")]
        public string TxNumeric3VariableKey;
        /// <summary>
        /// Integer groups are read with GetBoValueInteger, the same helper used for PrIndex.
        /// </summary>
        [BField("INTEGER1_PREVIOUS")]
        public int Integer1Previous;
        [BField("INTEGER1_CURRENT")]
        public int Integer1Current;
        [BField(ColCdAssignmentRuleInteger1)]
        public string CdInteger1AssignmentRule;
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
        [BField(ColCdAssignmentRuleInteger2)]
        public string CdInteger2AssignmentRule;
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
        [BField(ColCdAssignmentRuleInteger3)]
        public string CdInteger3AssignmentRule;
        [BField("TX_INTEGER3_VARIABLE_NAMESPACE")]
        public string TxInteger3VariableNamespace;
        [BField("TX_INTEGER3_VARIABLE_NAME")]
        public string TxInteger3VariableName;
        [BField("TX_INTEGER3_VARIABLE_KEY")]
        public string TxInteger3VariableKey;
        /// <summary>
        /// Bit groups map to bool through GetBoValueBoolean, as does the IsEnabled pair further
        /// down.
        /// </summary>
        [BField("BIT1_PREVIOUS")]
        public bool Bit1Previous;
        [BField("BIT1_CURRENT")]
        public bool Bit1Current;
        [BField(ColCdAssignmentRuleBit1)]
        public string CdBit1AssignmentRule;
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
        [BField(ColCdAssignmentRuleBit2)]
        public string CdBit2AssignmentRule;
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
        [BField(ColCdAssignmentRuleBit3)]
        public string CdBit3AssignmentRule;
        [BField("TX_BIT3_VARIABLE_NAMESPACE")]
        public string TxBit3VariableNamespace;
        [BField("TX_BIT3_VARIABLE_NAME")]
        public string TxBit3VariableName;
        [BField("TX_BIT3_VARIABLE_KEY")]
        public string TxBit3VariableKey;
        /// <summary>
        /// Date groups map to DateTime through GetBoValueDatetime. DateTime is a value type, so
        /// these fields always hold a date, even for rows where the column is NULL.
        /// </summary>
        [BField("DATE1_PREVIOUS")]
        public DateTime Date1Previous;
        [BField("DATE1_CURRENT")]
        public DateTime Date1Current;
        [BField(ColCdAssignmentRuleDate1)]
        public string CdDate1AssignmentRule;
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
        [BField(ColCdAssignmentRuleDate2)]
        public string CdDate2AssignmentRule;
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
        [BField(ColCdAssignmentRuleDate3)]
        public string CdDate3AssignmentRule;
        [BField("TX_DATE3_VARIABLE_NAMESPACE")]
        public string TxDate3VariableNamespace;
        [BField("TX_DATE3_VARIABLE_NAME")]
        public string TxDate3VariableName;
        [BField("TX_DATE3_VARIABLE_KEY")]
        public string TxDate3VariableKey;
        /// <summary>
        /// The enabled flag is the sixteenth group and has the same six-column shape, with bool
        /// values and its own lookup alias, IS_ENABLED_ASS.
        /// </summary>
        [BField("IS_ENABLED_PREVIOUS")]
        public bool IsEnabledPrevious;
        [BField("IS_ENABLED_CURRENT")]
        public bool IsEnabledCurrent;
        [BField(ColCdAssignmentRuleIsEnabled)]
        public string CdIsEnabledAssignmentRule;
        [BField("TX_IS_ENABLED_VARIABLE_NAMESPACE")]
        public string TxIsEnabledVariableNamespace;
        [BField("TX_IS_ENABLED_VARIABLE_NAME")]
        public string TxIsEnabledVariableName;
        [BField("TX_IS_ENABLED_VARIABLE_KEY")]
        public string TxIsEnabledVariableKey;
        /// <summary>
        /// Insert and update stamps, like UiSync below, are selected from WFL19 only and copied as
        /// they are.
        /// </summary>
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>
        /// Copies the reader's current row into every field by column name, using the typed
        /// GetBoValue helpers of the base class. It asks for all 109 mapped names, so any SELECT
        /// that feeds it must return each of them, including the seventeen aliased code columns.
        /// The method never calls Read, so the caller must already have the reader positioned on a
        /// row.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            // Identifying and descriptive columns come straight from WFL19, with the helper chosen
            // to match each field's type: Guid, long, int or string.
            UiInstance = GetBoValueGuid(r, "UI_INSTANCE");
            IdStep = GetBoValueLong(r, "ID_STEP");
            PrIndex = GetBoValueInteger(r, "PR_INDEX");
            TxAlias = GetBoValueString(r, "TX_ALIAS");
            UiList = GetBoValueGuid(r, "UI_LIST");
            CdUserListCodeLog = GetBoValueString(r, "CD_USER_LIST_CODE_LOG");
            CdUserListValueCode = GetBoValueString(r, "CD_USER_LIST_VALUE_CODE");
            // Uses the constant instead of a literal because this name exists only as an alias in
            // the query.
            CdChangeAction = GetBoValueString(r, ColCdChangeAction);
            Text1Previous = GetBoValueString(r, "TEXT1_PREVIOUS");
            Text1Current = GetBoValueString(r, "TEXT1_CURRENT");
            // Each group is read in the same order as the field declarations: previous, current,
            // rule, namespace, name, key. Keeping that pattern makes a skipped line easy to spot
            // among the sixteen groups.
            CdText1AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleText1);
            TxText1VariableNamespace = GetBoValueString(r, "TX_TEXT1_VARIABLE_NAMESPACE");
            TxText1VariableName = GetBoValueString(r, "TX_TEXT1_VARIABLE_NAME");
            TxText1VariableKey = GetBoValueString(r, "TX_TEXT1_VARIABLE_KEY");
            Text2Previous = GetBoValueString(r, "TEXT2_PREVIOUS");
            Text2Current = GetBoValueString(r, "TEXT2_CURRENT");
            CdText2AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleText2);
            TxText2VariableNamespace = GetBoValueString(r, "TX_TEXT2_VARIABLE_NAMESPACE");
            TxText2VariableName = GetBoValueString(r, "TX_TEXT2_VARIABLE_NAME");
            TxText2VariableKey = GetBoValueString(r, "TX_TEXT2_VARIABLE_KEY");
            Text3Previous = GetBoValueString(r, "TEXT3_PREVIOUS");
            Text3Current = GetBoValueString(r, "TEXT3_CURRENT");
            CdText3AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleText3);
            TxText3VariableNamespace = GetBoValueString(r, "TX_TEXT3_VARIABLE_NAMESPACE");
            TxText3VariableName = GetBoValueString(r, "TX_TEXT3_VARIABLE_NAME");
            TxText3VariableKey = GetBoValueString(r, "TX_TEXT3_VARIABLE_KEY");
            // Numeric groups switch to GetBoValueDouble for the two value columns; the rule and
            // variable columns stay strings.
            Numeric1Previous = GetBoValueDouble(r, "NUMERIC1_PREVIOUS");
            Numeric1Current = GetBoValueDouble(r, "NUMERIC1_CURRENT");
            CdNumeric1AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleNumeric1);
            TxNumeric1VariableNamespace = GetBoValueString(r, "TX_NUMERIC1_VARIABLE_NAMESPACE");
            TxNumeric1VariableName = GetBoValueString(r, "TX_NUMERIC1_VARIABLE_NAME");
            TxNumeric1VariableKey = GetBoValueString(r, "TX_NUMERIC1_VARIABLE_KEY");
            Numeric2Previous = GetBoValueDouble(r, "NUMERIC2_PREVIOUS");
            Numeric2Current = GetBoValueDouble(r, "NUMERIC2_CURRENT");
            CdNumeric2AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleNumeric2);
            TxNumeric2VariableNamespace = GetBoValueString(r, "TX_NUMERIC2_VARIABLE_NAMESPACE");
            TxNumeric2VariableName = GetBoValueString(r, "TX_NUMERIC2_VARIABLE_NAME");
            TxNumeric2VariableKey = GetBoValueString(r, "TX_NUMERIC2_VARIABLE_KEY");
            Numeric3Previous = GetBoValueDouble(r, "NUMERIC3_PREVIOUS");
            Numeric3Current = GetBoValueDouble(r, "NUMERIC3_CURRENT");
            CdNumeric3AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleNumeric3);
            TxNumeric3VariableNamespace = GetBoValueString(r, "TX_NUMERIC3_VARIABLE_NAMESPACE");
            TxNumeric3VariableName = GetBoValueString(r, "TX_NUMERIC3_VARIABLE_NAME");
            TxNumeric3VariableKey = GetBoValueString(r, "TX_NUMERIC3_VARIABLE_KEY");
            Integer1Previous = GetBoValueInteger(r, "INTEGER1_PREVIOUS");
            Integer1Current = GetBoValueInteger(r, "INTEGER1_CURRENT");
            CdInteger1AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleInteger1);
            TxInteger1VariableNamespace = GetBoValueString(r, "TX_INTEGER1_VARIABLE_NAMESPACE");
            TxInteger1VariableName = GetBoValueString(r, "TX_INTEGER1_VARIABLE_NAME");
            TxInteger1VariableKey = GetBoValueString(r, "TX_INTEGER1_VARIABLE_KEY");
            Integer2Previous = GetBoValueInteger(r, "INTEGER2_PREVIOUS");
            Integer2Current = GetBoValueInteger(r, "INTEGER2_CURRENT");
            CdInteger2AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleInteger2);
            TxInteger2VariableNamespace = GetBoValueString(r, "TX_INTEGER2_VARIABLE_NAMESPACE");
            TxInteger2VariableName = GetBoValueString(r, "TX_INTEGER2_VARIABLE_NAME");
            TxInteger2VariableKey = GetBoValueString(r, "TX_INTEGER2_VARIABLE_KEY");
            Integer3Previous = GetBoValueInteger(r, "INTEGER3_PREVIOUS");
            Integer3Current = GetBoValueInteger(r, "INTEGER3_CURRENT");
            CdInteger3AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleInteger3);
            TxInteger3VariableNamespace = GetBoValueString(r, "TX_INTEGER3_VARIABLE_NAMESPACE");
            TxInteger3VariableName = GetBoValueString(r, "TX_INTEGER3_VARIABLE_NAME");
            TxInteger3VariableKey = GetBoValueString(r, "TX_INTEGER3_VARIABLE_KEY");
            // Bit groups are read before date groups, matching the field order. The SELECT lists
            // integer, bit and date columns in that order, and its joins list date before bit.
            Bit1Previous = GetBoValueBoolean(r, "BIT1_PREVIOUS");
            Bit1Current = GetBoValueBoolean(r, "BIT1_CURRENT");
            CdBit1AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleBit1);
            TxBit1VariableNamespace = GetBoValueString(r, "TX_BIT1_VARIABLE_NAMESPACE");
            TxBit1VariableName = GetBoValueString(r, "TX_BIT1_VARIABLE_NAME");
            TxBit1VariableKey = GetBoValueString(r, "TX_BIT1_VARIABLE_KEY");
            Bit2Previous = GetBoValueBoolean(r, "BIT2_PREVIOUS");
            Bit2Current = GetBoValueBoolean(r, "BIT2_CURRENT");
            CdBit2AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleBit2);
            TxBit2VariableNamespace = GetBoValueString(r, "TX_BIT2_VARIABLE_NAMESPACE");
            TxBit2VariableName = GetBoValueString(r, "TX_BIT2_VARIABLE_NAME");
            TxBit2VariableKey = GetBoValueString(r, "TX_BIT2_VARIABLE_KEY");
            Bit3Previous = GetBoValueBoolean(r, "BIT3_PREVIOUS");
            Bit3Current = GetBoValueBoolean(r, "BIT3_CURRENT");
            CdBit3AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleBit3);
            TxBit3VariableNamespace = GetBoValueString(r, "TX_BIT3_VARIABLE_NAMESPACE");
            TxBit3VariableName = GetBoValueString(r, "TX_BIT3_VARIABLE_NAME");
            TxBit3VariableKey = GetBoValueString(r, "TX_BIT3_VARIABLE_KEY");
            // The three date groups read their value pair as DateTime; the rest of each group is
            // read as strings, as for the other groups.
            Date1Previous = GetBoValueDatetime(r, "DATE1_PREVIOUS");
            Date1Current = GetBoValueDatetime(r, "DATE1_CURRENT");
            CdDate1AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleDate1);
            TxDate1VariableNamespace = GetBoValueString(r, "TX_DATE1_VARIABLE_NAMESPACE");
            TxDate1VariableName = GetBoValueString(r, "TX_DATE1_VARIABLE_NAME");
            TxDate1VariableKey = GetBoValueString(r, "TX_DATE1_VARIABLE_KEY");
            Date2Previous = GetBoValueDatetime(r, "DATE2_PREVIOUS");
            Date2Current = GetBoValueDatetime(r, "DATE2_CURRENT");
            CdDate2AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleDate2);
            TxDate2VariableNamespace = GetBoValueString(r, "TX_DATE2_VARIABLE_NAMESPACE");
            TxDate2VariableName = GetBoValueString(r, "TX_DATE2_VARIABLE_NAME");
            TxDate2VariableKey = GetBoValueString(r, "TX_DATE2_VARIABLE_KEY");
            Date3Previous = GetBoValueDatetime(r, "DATE3_PREVIOUS");
            Date3Current = GetBoValueDatetime(r, "DATE3_CURRENT");
            CdDate3AssignmentRule = GetBoValueString(r, ColCdAssignmentRuleDate3);
            TxDate3VariableNamespace = GetBoValueString(r, "TX_DATE3_VARIABLE_NAMESPACE");
            TxDate3VariableName = GetBoValueString(r, "TX_DATE3_VARIABLE_NAME");
            TxDate3VariableKey = GetBoValueString(r, "TX_DATE3_VARIABLE_KEY");
            // The enabled flag reads its pair with GetBoValueBoolean and its rule from the
            // IS_ENABLED alias constant.
            IsEnabledPrevious = GetBoValueBoolean(r, "IS_ENABLED_PREVIOUS");
            IsEnabledCurrent = GetBoValueBoolean(r, "IS_ENABLED_CURRENT");
            CdIsEnabledAssignmentRule = GetBoValueString(r, ColCdAssignmentRuleIsEnabled);
            TxIsEnabledVariableNamespace = GetBoValueString(r, "TX_IS_ENABLED_VARIABLE_NAMESPACE");
            TxIsEnabledVariableName = GetBoValueString(r, "TX_IS_ENABLED_VARIABLE_NAME");
            TxIsEnabledVariableKey = GetBoValueString(r, "TX_IS_ENABLED_VARIABLE_KEY");
            // Audit columns and UiSync are read last, ending the copy of the row.
            IdUsInsert = GetBoValueLong(r, "ID_US_INSERT");
            DtInsert = GetBoValueDatetime(r, "DT_INSERT");
            IdUsUpdate = GetBoValueLong(r, "ID_US_UPDATE");
            DtUpdate = GetBoValueDatetime(r, "DT_UPDATE");
            UiSync = GetBoValueGuid(r, "UI_SYNC");
        }

        /// <summary>
        /// Returns every change row for one instance, with the action id and rule ids replaced by
        /// their codes. Nothing else filters the rows, so changes from every step and index of the
        /// instance come back together. The query has no ORDER BY, so the list keeps whatever row
        /// order the database returns.
        /// </summary>
        public static List<InstanceUserListChangeInfo> GetInstanceUsersListsChanges(Guid uiInstance)
        {
            // Selects every WFL19 column the object maps, except the action and rule ids, which
            // are replaced by code columns from seventeen LEFT JOINs: one to
            // TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS and sixteen to
            // TYPE_USERS_LISTS_ASSIGNMENTS. Each join has its own alias, so one lookup table
            // serves every group. LEFT keeps rows that have empty groups; with INNER, one NULL
            // rule id would drop the whole change. For example, a row whose
            // ID_BIT2_ASSIGNMENT_RULE is NULL still comes back, with its BIT2 rule column NULL.
            // QueryFormatUtility.Q writes the instance id into the text.
            string q =
            " SELECT WFL19.UI_INSTANCE, WFL19.ID_STEP, WFL19.PR_INDEX, WFL19.TX_ALIAS, WFL19.UI_LIST, WFL19.CD_USER_LIST_CODE_LOG, WFL19.CD_USER_LIST_VALUE_CODE, ACTION_ASS.CD_INSTANCE_USER_LIST_CHANGE_ACTION AS CD_INSTANCE_USER_LIST_CHANGE_ACTION, WFL19.TEXT1_PREVIOUS, WFL19.TEXT1_CURRENT, TEXT1_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_TEXT1, WFL19.TX_TEXT1_VARIABLE_NAMESPACE, WFL19.TX_TEXT1_VARIABLE_NAME, WFL19.TX_TEXT1_VARIABLE_KEY, WFL19.TEXT2_PREVIOUS, WFL19.TEXT2_CURRENT, TEXT2_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_TEXT2, WFL19.TX_TEXT2_VARIABLE_NAMESPACE, WFL19.TX_TEXT2_VARIABLE_NAME, WFL19.TX_TEXT2_VARIABLE_KEY, WFL19.TEXT3_PREVIOUS, WFL19.TEXT3_CURRENT, TEXT3_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_TEXT3, WFL19.TX_TEXT3_VARIABLE_NAMESPACE, WFL19.TX_TEXT3_VARIABLE_NAME, WFL19.TX_TEXT3_VARIABLE_KEY, WFL19.NUMERIC1_PREVIOUS, WFL19.NUMERIC1_CURRENT, NUMERIC1_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_NUMERIC1, WFL19.TX_NUMERIC1_VARIABLE_NAMESPACE, WFL19.TX_NUMERIC1_VARIABLE_NAME, WFL19.TX_NUMERIC1_VARIABLE_KEY, WFL19.NUMERIC2_PREVIOUS, WFL19.NUMERIC2_CURRENT, NUMERIC2_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_NUMERIC2, WFL19.TX_NUMERIC2_VARIABLE_NAMESPACE, WFL19.TX_NUMERIC2_VARIABLE_NAME, WFL19.TX_NUMERIC2_VARIABLE_KEY, WFL19.NUMERIC3_PREVIOUS, WFL19.NUMERIC3_CURRENT, NUMERIC3_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_NUMERIC3, WFL19.TX_NUMERIC3_VARIABLE_NAMESPACE, WFL19.TX_NUMERIC3_VARIABLE_NAME, WFL19.TX_NUMERIC3_VARIABLE_KEY, WFL19.INTEGER1_PREVIOUS, WFL19.INTEGER1_CURRENT, INTEGER1_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_INTEGER1, WFL19.TX_INTEGER1_VARIABLE_NAMESPACE, WFL19.TX_INTEGER1_VARIABLE_NAME, WFL19.TX_INTEGER1_VARIABLE_KEY, WFL19.INTEGER2_PREVIOUS, WFL19.INTEGER2_CURRENT, INTEGER2_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_INTEGER2, WFL19.TX_INTEGER2_VARIABLE_NAMESPACE, WFL19.TX_INTEGER2_VARIABLE_NAME, WFL19.TX_INTEGER2_VARIABLE_KEY, WFL19.INTEGER3_PREVIOUS, WFL19.INTEGER3_CURRENT, INTEGER3_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_INTEGER3, WFL19.TX_INTEGER3_VARIABLE_NAMESPACE, WFL19.TX_INTEGER3_VARIABLE_NAME, WFL19.TX_INTEGER3_VARIABLE_KEY, WFL19.BIT1_PREVIOUS, WFL19.BIT1_CURRENT, BIT1_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_BIT1, WFL19.TX_BIT1_VARIABLE_NAMESPACE, WFL19.TX_BIT1_VARIABLE_NAME, WFL19.TX_BIT1_VARIABLE_KEY, WFL19.BIT2_PREVIOUS, WFL19.BIT2_CURRENT, BIT2_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_BIT2, WFL19.TX_BIT2_VARIABLE_NAMESPACE, WFL19.TX_BIT2_VARIABLE_NAME, WFL19.TX_BIT2_VARIABLE_KEY, WFL19.BIT3_PREVIOUS, WFL19.BIT3_CURRENT, BIT3_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_BIT3, WFL19.TX_BIT3_VARIABLE_NAMESPACE, WFL19.TX_BIT3_VARIABLE_NAME, WFL19.TX_BIT3_VARIABLE_KEY, WFL19.DATE1_PREVIOUS, WFL19.DATE1_CURRENT, DATE1_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_DATE1, WFL19.TX_DATE1_VARIABLE_NAMESPACE, WFL19.TX_DATE1_VARIABLE_NAME, WFL19.TX_DATE1_VARIABLE_KEY, WFL19.DATE2_PREVIOUS, WFL19.DATE2_CURRENT, DATE2_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_DATE2, WFL19.TX_DATE2_VARIABLE_NAMESPACE, WFL19.TX_DATE2_VARIABLE_NAME, WFL19.TX_DATE2_VARIABLE_KEY, WFL19.DATE3_PREVIOUS, WFL19.DATE3_CURRENT, DATE3_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_DATE3, WFL19.TX_DATE3_VARIABLE_NAMESPACE, WFL19.TX_DATE3_VARIABLE_NAME, WFL19.TX_DATE3_VARIABLE_KEY, WFL19.IS_ENABLED_PREVIOUS, WFL19.IS_ENABLED_CURRENT, IS_ENABLED_ASS.CD_USER_LIST_ASSIGNMENT_RULE AS CD_USER_LIST_ASSIGNMENT_RULE_IS_ENABLED, WFL19.TX_IS_ENABLED_VARIABLE_NAMESPACE, WFL19.TX_IS_ENABLED_VARIABLE_NAME, WFL19.TX_IS_ENABLED_VARIABLE_KEY, WFL19.ID_US_INSERT, WFL19.DT_INSERT, WFL19.ID_US_UPDATE, WFL19.DT_UPDATE, WFL19.UI_SYNC FROM WFL19_INSTANCES_USERS_LISTS_CHANGES WFL19 LEFT JOIN TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS ACTION_ASS     ON ACTION_ASS.ID_INSTANCE_USER_LIST_CHANGE_ACTION = WFL19.ID_CHANGE_ACTION LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS TEXT1_ASS     ON TEXT1_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_TEXT1_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS TEXT2_ASS     ON TEXT2_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_TEXT2_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS TEXT3_ASS     ON TEXT3_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_TEXT3_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS NUMERIC1_ASS     ON NUMERIC1_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_NUMERIC1_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS NUMERIC2_ASS     ON NUMERIC2_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_NUMERIC2_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS NUMERIC3_ASS     ON NUMERIC3_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_NUMERIC3_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS INTEGER1_ASS     ON INTEGER1_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_INTEGER1_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS INTEGER2_ASS     ON INTEGER2_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_INTEGER2_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS INTEGER3_ASS     ON INTEGER3_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_INTEGER3_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS DATE1_ASS     ON DATE1_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_DATE1_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS DATE2_ASS     ON DATE2_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_DATE2_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS DATE3_ASS     ON DATE3_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_DATE3_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS BIT1_ASS     ON BIT1_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_BIT1_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS BIT2_ASS     ON BIT2_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_BIT2_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS BIT3_ASS     ON BIT3_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_BIT3_ASSIGNMENT_RULE LEFT JOIN TYPE_USERS_LISTS_ASSIGNMENTS IS_ENABLED_ASS     ON IS_ENABLED_ASS.ID_USER_LIST_ASSIGNMENT_RULE = WFL19.ID_IS_ENABLED_ASSIGNMENT_RULE WHERE UI_INSTANCE = " +
            QueryFormatUtility.Q(uiInstance);

            // FromDb receives only the query text. The type argument decides what each row
            // becomes, and LoadFromDb on this type is the override that reads one reader row.
            return BObjectList.FromDb<InstanceUserListChangeInfo>(q);
        }

        /// <summary>
        /// Reports whether the instance has any logged change without loading rows or running the
        /// joins.
        /// </summary>
        public static bool ExistChanges(Guid uiInstance)
        {
            // Counts on the base table alone. LEFT JOINs never remove rows from the main table, so
            // this count is non-zero exactly when GetInstanceUsersListsChanges would return at
            // least one row for the same Guid.
            string q =
            " SELECT COUNT(*) FROM WFL19_INSTANCES_USERS_LISTS_CHANGES WHERE UI_INSTANCE = " +
            QueryFormatUtility.Q(uiInstance);

            // COUNT(*) is read back as an int, and any non-zero value means true. For example,
            // three logged rows give 3 != 0, so the result is true; an instance with no rows gives
            // 0, so the result is false.
            return App.Instance.Db.QueryValue<int>(q) != 0;
        }
    }
}
