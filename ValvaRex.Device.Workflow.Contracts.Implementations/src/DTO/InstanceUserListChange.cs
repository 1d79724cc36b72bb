/*
 * Holds one immutable record of a change to a user-list entry for a workflow instance and step,
 * with a before-and-after value pair for each of sixteen typed slots. The constructor copies its
 * 104 arguments one-to-one into get-only properties, so an instance never changes after it is
 * built. Class and property attributes carry upper-case table and column strings. Each slot has
 * six members in a fixed order: previous value, current value, an assignment-rule code, and a
 * namespace, name and key string trio. There are three slots each for text, double, int, bool and
 * DateTime, plus one bool slot named IsEnabled.
 */
using System;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    /// <summary>
    /// The table string sits on the class, so every instance shares it, while each property below
    /// carries its own column string; renaming the table means editing only this argument.
    /// </summary>
    [TableMapping("WFL19_INSTANCES_USERS_LISTS_CHANGES")]
    public class InstanceUserListChange : IInstanceUserListChange, ISaveableDTO
    {
        /// <summary>
        /// Arguments are positional and in the same order as the properties declared below: eight
        /// header values, then sixteen groups of six. Many neighbouring parameters share the type
        /// string, so passing two of them in swapped order still compiles and silently stores each
        /// in the other's property; named arguments at call sites guard against that. No argument
        /// is checked here, so null strings are stored as null.
        /// </summary>
        public InstanceUserListChange(
            Guid uiInstance,
            long idStep,
            int prIndex,
            string txAlias,
            Guid uiList,
            string cdUserListCodeLog,
            string cdUserListValueCode,
            string changeAction,
            string text1Previous,
            string text1Current,
            string cdText1AssignmentRule,
            string txText1VariableNamespace,
            string txText1VariableName,
            string txText1VariableKey,
            string text2Previous,
            string text2Current,
            string cdText2AssignmentRule,
            string txText2VariableNamespace,
            string txText2VariableName,
            string txText2VariableKey,
            string text3Previous,
            string text3Current,
            string cdText3AssignmentRule,
            string txText3VariableNamespace,
            string txText3VariableName,
            string txText3VariableKey,
            double numeric1Previous,
            double numeric1Current,
            string cdNumeric1AssignmentRule,
            string txNumeric1VariableNamespace,
            string txNumeric1VariableName,
            string txNumeric1VariableKey,
            double numeric2Previous,
            double numeric2Current,
            string cdNumeric2AssignmentRule,
            string txNumeric2VariableNamespace,
            string txNumeric2VariableName,
            string txNumeric2VariableKey,
            double numeric3Previous,
            double numeric3Current,
            string cdNumeric3AssignmentRule,
            string txNumeric3VariableNamespace,
            string txNumeric3VariableName,
            string txNumeric3VariableKey,
            int integer1Previous,
            int integer1Current,
            string cdInteger1AssignmentRule,
            string txInteger1VariableNamespace,
            string txInteger1VariableName,
            string txInteger1VariableKey,
            int integer2Previous,
            int integer2Current,
            string cdInteger2AssignmentRule,
            string txInteger2VariableNamespace,
            string txInteger2VariableName,
            string txInteger2VariableKey,
            int integer3Previous,
            int integer3Current,
            string cdInteger3AssignmentRule,
            string txInteger3VariableNamespace,
            string txInteger3VariableName,
            string txInteger3VariableKey,
            bool bit1Previous,
            bool bit1Current,
            string cdBit1AssignmentRule,
            string txBit1VariableNamespace,
            string txBit1VariableName,
            string txBit1VariableKey,
            bool bit2Previous,
            bool bit2Current,
            string cdBit2AssignmentRule,
            string txBit2VariableNamespace,
            string txBit2VariableName,
            string txBit2VariableKey,
            bool bit3Previous,
            bool bit3Current,
            string cdBit3AssignmentRule,
            string txBit3VariableNamespace,
            string txBit3VariableName,
            string txBit3VariableKey,
            DateTime date1Previous,
            DateTime date1Current,
            string cdDate1AssignmentRule,
            string txDate1VariableNamespace,
            string txDate1VariableName,
            string txDate1VariableKey,
            DateTime date2Previous,
            DateTime date2Current,
            string cdDate2AssignmentRule,
            string txDate2VariableNamespace,
            string txDate2VariableName,
            string txDate2VariableKey,
            DateTime date3Previous,
            DateTime date3Current,
            string cdDate3AssignmentRule,
            string txDate3VariableNamespace,
            string txDate3VariableName,
            string txDate3VariableKey,
            bool isEnabledPrevious,
            bool isEnabledCurrent,
            string cdIsEnabledAssignmentRule,
            string txIsEnabledVariableNamespace,
            string txIsEnabledVariableName,
            string txIsEnabledVariableKey
            )
        {
            // The first eight assignments fill the header: the instance Guid, step id, index,
            // alias, list Guid, the two user-list code strings and the change-action string.
            this.UiInstance = uiInstance;
            this.IdStep = idStep;
            this.PrIndex = prIndex;
            this.TxAlias = txAlias;
            this.UiList = uiList;
            this.CdUserListCodeLog = cdUserListCodeLog;
            this.CdUserListValueCode = cdUserListValueCode;
            // ChangeAction is kept as the caller's string exactly; nothing here limits it to a set
            // of codes or compares it with the slot values.
            this.ChangeAction = changeAction;
            // The Text1 group begins here, and every later group repeats it: previous, current,
            // rule code, then namespace, name and key. For example, Text1Previous "a" and
            // Text1Current "b" are stored as given; equal values are also accepted, because no
            // comparison is made.
            this.Text1Previous = text1Previous;
            this.Text1Current = text1Current;
            this.CdText1AssignmentRule = cdText1AssignmentRule;
            this.TxText1VariableNamespace = txText1VariableNamespace;
            this.TxText1VariableName = txText1VariableName;
            this.TxText1VariableKey = txText1VariableKey;
            this.Text2Previous = text2Previous;
            this.Text2Current = text2Current;
            this.CdText2AssignmentRule = cdText2AssignmentRule;
            this.TxText2VariableNamespace = txText2VariableNamespace;
            this.TxText2VariableName = txText2VariableName;
            this.TxText2VariableKey = txText2VariableKey;
            this.Text3Previous = text3Previous;
            this.Text3Current = text3Current;
            this.CdText3AssignmentRule = cdText3AssignmentRule;
            this.TxText3VariableNamespace = txText3VariableNamespace;
            this.TxText3VariableName = txText3VariableName;
            this.TxText3VariableKey = txText3VariableKey;
            // Numeric slots are double, so a caller with no value must still pass a number such as
            // 0; NaN or infinity would be stored unchanged, as the constructor never inspects the
            // value.
            this.Numeric1Previous = numeric1Previous;
            this.Numeric1Current = numeric1Current;
            this.CdNumeric1AssignmentRule = cdNumeric1AssignmentRule;
            this.TxNumeric1VariableNamespace = txNumeric1VariableNamespace;
            this.TxNumeric1VariableName = txNumeric1VariableName;
            this.TxNumeric1VariableKey = txNumeric1VariableKey;
            this.Numeric2Previous = numeric2Previous;
            this.Numeric2Current = numeric2Current;
            this.CdNumeric2AssignmentRule = cdNumeric2AssignmentRule;
            this.TxNumeric2VariableNamespace = txNumeric2VariableNamespace;
            this.TxNumeric2VariableName = txNumeric2VariableName;
            this.TxNumeric2VariableKey = txNumeric2VariableKey;
            this.Numeric3Previous = numeric3Previous;
            this.Numeric3Current = numeric3Current;
            this.CdNumeric3AssignmentRule = cdNumeric3AssignmentRule;
            this.TxNumeric3VariableNamespace = txNumeric3VariableNamespace;
            this.TxNumeric3VariableName = txNumeric3VariableName;
            this.TxNumeric3VariableKey = txNumeric3VariableKey;
            // Integer slots are int and cannot hold null. A previous value of 3 and a current
            // value of 5 are stored as 3 and 5; no difference is computed or stored.
            this.Integer1Previous = integer1Previous;
            this.Integer1Current = integer1Current;
            this.CdInteger1AssignmentRule = cdInteger1AssignmentRule;
            this.TxInteger1VariableNamespace = txInteger1VariableNamespace;
            this.TxInteger1VariableName = txInteger1VariableName;
            this.TxInteger1VariableKey = txInteger1VariableKey;
            this.Integer2Previous = integer2Previous;
            this.Integer2Current = integer2Current;
            this.CdInteger2AssignmentRule = cdInteger2AssignmentRule;
            this.TxInteger2VariableNamespace = txInteger2VariableNamespace;
            this.TxInteger2VariableName = txInteger2VariableName;
            this.TxInteger2VariableKey = txInteger2VariableKey;
            this.Integer3Previous = integer3Previous;
            this.Integer3Current = integer3Current;
            this.CdInteger3AssignmentRule = cdInteger3AssignmentRule;
            this.TxInteger3VariableNamespace = txInteger3VariableNamespace;
            this.TxInteger3VariableName = txInteger3VariableName;
            this.TxInteger3VariableKey = txInteger3VariableKey;
            // Bit slots are bool, so "unset" cannot be told apart from false by this type alone;
            // both previous and current always hold true or false.
            this.Bit1Previous = bit1Previous;
            this.Bit1Current = bit1Current;
            this.CdBit1AssignmentRule = cdBit1AssignmentRule;
            this.TxBit1VariableNamespace = txBit1VariableNamespace;
            this.TxBit1VariableName = txBit1VariableName;
            this.TxBit1VariableKey = txBit1VariableKey;
            this.Bit2Previous = bit2Previous;
            this.Bit2Current = bit2Current;
            this.CdBit2AssignmentRule = cdBit2AssignmentRule;
            this.TxBit2VariableNamespace = txBit2VariableNamespace;
            this.TxBit2VariableName = txBit2VariableName;
            this.TxBit2VariableKey = txBit2VariableKey;
            this.Bit3Previous = bit3Previous;
            this.Bit3Current = bit3Current;
            this.CdBit3AssignmentRule = cdBit3AssignmentRule;
            this.TxBit3VariableNamespace = txBit3VariableNamespace;
            this.TxBit3VariableName = txBit3VariableName;
            this.TxBit3VariableKey = txBit3VariableKey;
            // Date slots are DateTime; a caller that leaves a date out gets default(DateTime),
            // DateTime.MinValue, stored as is, with no Kind or range adjustment here.
            this.Date1Previous = date1Previous;
            this.Date1Current = date1Current;
            this.CdDate1AssignmentRule = cdDate1AssignmentRule;
            this.TxDate1VariableNamespace = txDate1VariableNamespace;
            this.TxDate1VariableName = txDate1VariableName;
            this.TxDate1VariableKey = txDate1VariableKey;
            this.Date2Previous = date2Previous;
            this.Date2Current = date2Current;
            this.CdDate2AssignmentRule = cdDate2AssignmentRule;
            this.TxDate2VariableNamespace = txDate2VariableNamespace;
            this.TxDate2VariableName = txDate2VariableName;
            this.TxDate2VariableKey = txDate2VariableKey;
            this.Date3Previous = date3Previous;
            this.Date3Current = date3Current;
            this.CdDate3AssignmentRule = cdDate3AssignmentRule;
            this.TxDate3VariableNamespace = txDate3VariableNamespace;
            this.TxDate3VariableName = txDate3VariableName;
            this.TxDate3VariableKey = txDate3VariableKey;
            // The IsEnabled group is the sixteenth and last; it has the same six-member layout as
            // the numbered bool slots but no index in its name.
            this.IsEnabledPrevious = isEnabledPrevious;
            this.IsEnabledCurrent = isEnabledCurrent;
            this.CdIsEnabledAssignmentRule = cdIsEnabledAssignmentRule;
            this.TxIsEnabledVariableNamespace = txIsEnabledVariableNamespace;
            this.TxIsEnabledVariableName = txIsEnabledVariableName;
            // This is the last assignment; because every property is get-only, the constructor is
            // the only place any value is set, and a property left out of this list would keep its
            // type's default forever.
            this.TxIsEnabledVariableKey = txIsEnabledVariableKey;
        }

        /// <summary>
        /// Guid is a value type, so the instance identifier is never null; together with IdStep and
        /// PrIndex it is the header that ties the row to a workflow instance and step.
        /// </summary>
        [FieldMapping("UI_INSTANCE")]
        public Guid UiInstance { get; }

        /// <summary>
        /// The step identifier is a long, wider than the int used for PrIndex, so it can hold
        /// values beyond the int range.
        /// </summary>
        [FieldMapping("ID_STEP")]
        public long IdStep { get; }

        /// <summary>
        /// An int stored without range checks; negative or duplicate indices are accepted here.
        /// </summary>
        [FieldMapping("PR_INDEX")]
        public int PrIndex { get; }

        /// <summary>
        /// The alias is a plain string and may be null, because the constructor passes it through
        /// unchecked.
        /// </summary>
        [FieldMapping("TX_ALIAS")]
        public string TxAlias { get; }

        /// <summary>
        /// A second Guid, separate from UiInstance; both are value types, so neither can be null.
        /// </summary>
        [FieldMapping("UI_LIST")]
        public Guid UiList { get; }

        /// <summary>
        /// Two code strings name the list and the value within it; both are stored exactly as
        /// passed, with no trimming or case change.
        /// </summary>
        [FieldMapping("CD_USER_LIST_CODE_LOG")]
        public string CdUserListCodeLog { get; }

        [FieldMapping("CD_USER_LIST_VALUE_CODE")]
        public string CdUserListValueCode { get; }

        /// <summary>
        /// Unlike the single-string mappings, this one passes four strings: an ID_ column, a TYPE_
        /// table name, and that table's ID_ and CD_ column names, while the property itself is the
        /// string code rather than a number. The TYPE_ table named here is not the one used by the
        /// assignment-rule properties.
        /// </summary>
        [FieldMapping(
            "ID_CHANGE_ACTION",
            "TYPE_INSTANCES_USERS_LISTS_CHANGES_ACTIONS",
            "ID_INSTANCE_USER_LIST_CHANGE_ACTION",
            "CD_INSTANCE_USER_LIST_CHANGE_ACTION")]
        public string ChangeAction { get; }

        /// <summary>
        /// Previous and current text values are separate properties mapped to separate columns, so
        /// both sides of the change are kept side by side in one record.
        /// </summary>
        [FieldMapping("TEXT1_PREVIOUS")]
        public string Text1Previous { get; }

        [FieldMapping("TEXT1_CURRENT")]
        public string Text1Current { get; }

        /// <summary>
        /// Each of the sixteen assignment-rule properties uses this same four-string form with the
        /// same TYPE_USERS_LISTS_ASSIGNMENTS table and ID_/CD_ column pair; only the first,
        /// slot-specific ID_ column differs. A new slot's rule property should copy all four
        /// strings and change only the first.
        /// </summary>
        [FieldMapping(
            "ID_TEXT1_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdText1AssignmentRule { get; }

        /// <summary>
        /// The namespace, name and key strings form the third part of every group, mapped to TX_
        /// columns whose names embed the slot name; they are stored independently, so any of them
        /// may be null without affecting the others.
        /// </summary>
        [FieldMapping("TX_TEXT1_VARIABLE_NAMESPACE")]
        public string TxText1VariableNamespace { get; }

        [FieldMapping("TX_TEXT1_VARIABLE_NAME")]
        public string TxText1VariableName { get; }

        [FieldMapping("TX_TEXT1_VARIABLE_KEY")]
        public string TxText1VariableKey { get; }

        /// <summary>
        /// Text2 repeats the Text1 layout and column naming exactly, with the digit in every column
        /// string raised by one.
        /// </summary>
        [FieldMapping("TEXT2_PREVIOUS")]
        public string Text2Previous { get; }

        [FieldMapping("TEXT2_CURRENT")]
        public string Text2Current { get; }

        [FieldMapping(
            "ID_TEXT2_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdText2AssignmentRule { get; }

        [FieldMapping("TX_TEXT2_VARIABLE_NAMESPACE")]
        public string TxText2VariableNamespace { get; }

        [FieldMapping("TX_TEXT2_VARIABLE_NAME")]
        public string TxText2VariableName { get; }

        [FieldMapping("TX_TEXT2_VARIABLE_KEY")]
        public string TxText2VariableKey { get; }

        [FieldMapping("TEXT3_PREVIOUS")]
        public string Text3Previous { get; }

        [FieldMapping("TEXT3_CURRENT")]
        public string Text3Current { get; }

        [FieldMapping(
            "ID_TEXT3_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdText3AssignmentRule { get; }

        [FieldMapping("TX_TEXT3_VARIABLE_NAMESPACE")]
        public string TxText3VariableNamespace { get; }

        [FieldMapping("TX_TEXT3_VARIABLE_NAME")]
        public string TxText3VariableName { get; }

        [FieldMapping("TX_TEXT3_VARIABLE_KEY")]
        public string TxText3VariableKey { get; }

        /// <summary>
        /// Numeric column strings follow the same SLOT_PREVIOUS and SLOT_CURRENT pattern as the
        /// text slots, but the property type here is double rather than string.
        /// </summary>
        [FieldMapping("NUMERIC1_PREVIOUS")]
        public double Numeric1Previous { get; }

        [FieldMapping("NUMERIC1_CURRENT")]
        public double Numeric1Current { get; }

        [FieldMapping(
            "ID_NUMERIC1_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdNumeric1AssignmentRule { get; }

        [FieldMapping("TX_NUMERIC1_VARIABLE_NAMESPACE")]
        public string TxNumeric1VariableNamespace { get; }

        [FieldMapping("TX_NUMERIC1_VARIABLE_NAME")]
        public string TxNumeric1VariableName { get; }

        [FieldMapping("TX_NUMERIC1_VARIABLE_KEY")]
        public string TxNumeric1VariableKey { get; }

        /// <summary>
        /// The second numeric slot, with the same double type and six-member layout as the first.
        /// </summary>
        [FieldMapping("NUMERIC2_PREVIOUS")]
        public double Numeric2Previous { get; }

        [FieldMapping("NUMERIC2_CURRENT")]
        public double Numeric2Current { get; }

        [FieldMapping(
            "ID_NUMERIC2_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdNumeric2AssignmentRule { get; }

        [FieldMapping("TX_NUMERIC2_VARIABLE_NAMESPACE")]
        public string TxNumeric2VariableNamespace { get; }

        [FieldMapping("TX_NUMERIC2_VARIABLE_NAME")]
        public string TxNumeric2VariableName { get; }

        [FieldMapping("TX_NUMERIC2_VARIABLE_KEY")]
        public string TxNumeric2VariableKey { get; }

        [FieldMapping("NUMERIC3_PREVIOUS")]
        public double Numeric3Previous { get; }

        [FieldMapping("NUMERIC3_CURRENT")]
        public double Numeric3Current { get; }

        [FieldMapping(
            "ID_NUMERIC3_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdNumeric3AssignmentRule { get; }

        [FieldMapping("TX_NUMERIC3_VARIABLE_NAMESPACE")]
        public string TxNumeric3VariableNamespace { get; }

        [FieldMapping("TX_NUMERIC3_VARIABLE_NAME")]
        public string TxNumeric3VariableName { get; }

        [FieldMapping("TX_NUMERIC3_VARIABLE_KEY")]
        public string TxNumeric3VariableKey { get; }

        /// <summary>
        /// Integer values are limited to the int range, from -2147483648 to 2147483647; a wider
        /// value has to be narrowed by the caller before it reaches the constructor.
        /// </summary>
        [FieldMapping("INTEGER1_PREVIOUS")]
        public int Integer1Previous { get; }

        [FieldMapping("INTEGER1_CURRENT")]
        public int Integer1Current { get; }

        [FieldMapping(
            "ID_INTEGER1_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdInteger1AssignmentRule { get; }

        [FieldMapping("TX_INTEGER1_VARIABLE_NAMESPACE")]
        public string TxInteger1VariableNamespace { get; }

        [FieldMapping("TX_INTEGER1_VARIABLE_NAME")]
        public string TxInteger1VariableName { get; }

        [FieldMapping("TX_INTEGER1_VARIABLE_KEY")]
        public string TxInteger1VariableKey { get; }

        /// <summary>
        /// The second integer slot; only the digit in the property and column names separates it
        /// from the first and third.
        /// </summary>
        [FieldMapping("INTEGER2_PREVIOUS")]
        public int Integer2Previous { get; }

        [FieldMapping("INTEGER2_CURRENT")]
        public int Integer2Current { get; }

        [FieldMapping(
            "ID_INTEGER2_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdInteger2AssignmentRule { get; }

        [FieldMapping("TX_INTEGER2_VARIABLE_NAMESPACE")]
        public string TxInteger2VariableNamespace { get; }

        [FieldMapping("TX_INTEGER2_VARIABLE_NAME")]
        public string TxInteger2VariableName { get; }

        [FieldMapping("TX_INTEGER2_VARIABLE_KEY")]
        public string TxInteger2VariableKey { get; }

        [FieldMapping("INTEGER3_PREVIOUS")]
        public int Integer3Previous { get; }

        [FieldMapping("INTEGER3_CURRENT")]
        public int Integer3Current { get; }

        [FieldMapping(
            "ID_INTEGER3_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdInteger3AssignmentRule { get; }

        [FieldMapping("TX_INTEGER3_VARIABLE_NAMESPACE")]
        public string TxInteger3VariableNamespace { get; }

        [FieldMapping("TX_INTEGER3_VARIABLE_NAME")]
        public string TxInteger3VariableName { get; }

        [FieldMapping("TX_INTEGER3_VARIABLE_KEY")]
        public string TxInteger3VariableKey { get; }

        /// <summary>
        /// bool here is non-nullable, so both previous and current bit values always exist on every
        /// instance even when the change does not touch this slot.
        /// </summary>
        [FieldMapping("BIT1_PREVIOUS")]
        public bool Bit1Previous { get; }

        [FieldMapping("BIT1_CURRENT")]
        public bool Bit1Current { get; }

        [FieldMapping(
            "ID_BIT1_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdBit1AssignmentRule { get; }

        [FieldMapping("TX_BIT1_VARIABLE_NAMESPACE")]
        public string TxBit1VariableNamespace { get; }

        [FieldMapping("TX_BIT1_VARIABLE_NAME")]
        public string TxBit1VariableName { get; }

        [FieldMapping("TX_BIT1_VARIABLE_KEY")]
        public string TxBit1VariableKey { get; }

        /// <summary>
        /// The second bit slot, with the same non-nullable bool previous and current pair.
        /// </summary>
        [FieldMapping("BIT2_PREVIOUS")]
        public bool Bit2Previous { get; }

        [FieldMapping("BIT2_CURRENT")]
        public bool Bit2Current { get; }

        [FieldMapping(
            "ID_BIT2_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdBit2AssignmentRule { get; }

        [FieldMapping("TX_BIT2_VARIABLE_NAMESPACE")]
        public string TxBit2VariableNamespace { get; }

        [FieldMapping("TX_BIT2_VARIABLE_NAME")]
        public string TxBit2VariableName { get; }

        [FieldMapping("TX_BIT2_VARIABLE_KEY")]
        public string TxBit2VariableKey { get; }

        [FieldMapping("BIT3_PREVIOUS")]
        public bool Bit3Previous { get; }

        [FieldMapping("BIT3_CURRENT")]
        public bool Bit3Current { get; }

        [FieldMapping(
            "ID_BIT3_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdBit3AssignmentRule { get; }

        [FieldMapping("TX_BIT3_VARIABLE_NAMESPACE")]
        public string TxBit3VariableNamespace { get; }

        [FieldMapping("TX_BIT3_VARIABLE_NAME")]
        public string TxBit3VariableName { get; }

        [FieldMapping("TX_BIT3_VARIABLE_KEY")]
        public string TxBit3VariableKey { get; }

        /// <summary>
        /// DateTime pairs follow the pattern; since the type cannot be null, an untouched date slot
        /// still carries a concrete value, usually default(DateTime) supplied by the caller.
        /// </summary>
        [FieldMapping("DATE1_PREVIOUS")]
        public DateTime Date1Previous { get; }

        [FieldMapping("DATE1_CURRENT")]
        public DateTime Date1Current { get; }

        [FieldMapping(
            "ID_DATE1_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdDate1AssignmentRule { get; }

        [FieldMapping("TX_DATE1_VARIABLE_NAMESPACE")]
        public string TxDate1VariableNamespace { get; }

        [FieldMapping("TX_DATE1_VARIABLE_NAME")]
        public string TxDate1VariableName { get; }

        [FieldMapping("TX_DATE1_VARIABLE_KEY")]
        public string TxDate1VariableKey { get; }

        /// <summary>
        /// The second date slot, identical in layout to the first.
        /// </summary>
        [FieldMapping("DATE2_PREVIOUS")]
        public DateTime Date2Previous { get; }

        [FieldMapping("DATE2_CURRENT")]
        public DateTime Date2Current { get; }

        [FieldMapping(
            "ID_DATE2_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdDate2AssignmentRule { get; }

        [FieldMapping("TX_DATE2_VARIABLE_NAMESPACE")]
        public string TxDate2VariableNamespace { get; }

        [FieldMapping("TX_DATE2_VARIABLE_NAME")]
        public string TxDate2VariableName { get; }

        [FieldMapping("TX_DATE2_VARIABLE_KEY")]
        public string TxDate2VariableKey { get; }

        /// <summary>
        /// The third and last numbered date slot before the IsEnabled group.
        /// </summary>
        [FieldMapping("DATE3_PREVIOUS")]
        public DateTime Date3Previous { get; }

        [FieldMapping("DATE3_CURRENT")]
        public DateTime Date3Current { get; }

        [FieldMapping(
            "ID_DATE3_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdDate3AssignmentRule { get; }

        [FieldMapping("TX_DATE3_VARIABLE_NAMESPACE")]
        public string TxDate3VariableNamespace { get; }

        [FieldMapping("TX_DATE3_VARIABLE_NAME")]
        public string TxDate3VariableName { get; }

        [FieldMapping("TX_DATE3_VARIABLE_KEY")]
        public string TxDate3VariableKey { get; }

        /// <summary>
        /// The IsEnabled pair is a bool before-and-after like the bit slots, mapped to IS_ENABLED_
        /// columns rather than to a numbered BIT column.
        /// </summary>
        [FieldMapping("IS_ENABLED_PREVIOUS")]
        public bool IsEnabledPrevious { get; }

        [FieldMapping("IS_ENABLED_CURRENT")]
        public bool IsEnabledCurrent { get; }

        /// <summary>
        /// The assignment rule for IsEnabled uses the same four-string mapping as the numbered
        /// slots, so every slot, enabled flag included, points at the same TYPE_ table.
        /// </summary>
        [FieldMapping(
            "ID_IS_ENABLED_ASSIGNMENT_RULE",
            "TYPE_USERS_LISTS_ASSIGNMENTS",
            "ID_USER_LIST_ASSIGNMENT_RULE",
            "CD_USER_LIST_ASSIGNMENT_RULE")]
        public string CdIsEnabledAssignmentRule { get; }

        [FieldMapping("TX_IS_ENABLED_VARIABLE_NAMESPACE")]
        public string TxIsEnabledVariableNamespace { get; }

        [FieldMapping("TX_IS_ENABLED_VARIABLE_NAME")]
        public string TxIsEnabledVariableName { get; }

        /// <summary>
        /// The last property of the class. Adding a slot takes three matching edits: a constructor
        /// parameter at the right position, its assignment in the constructor body, and a get-only
        /// property carrying its column string here.
        /// </summary>
        [FieldMapping("TX_IS_ENABLED_VARIABLE_KEY")]
        public string TxIsEnabledVariableKey { get; }
    }
}
