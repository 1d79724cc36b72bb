namespace ValvaRex.Workflow.Infrastructure
{
    using System;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Interfaces;

    /// <summary>
    /// Records one edit to a user-maintained list during a step. The fixed slots (three text, three
    /// numeric, three integer, three bit, three date, plus the enabled flag) each carry a previous
    /// value, a current value, an assignment rule code, and a namespace, name and key.
    /// </summary>
    internal class InstanceUserListChange : IInstanceUserListChange, ISaveableDTO
    {
        /// <summary>
        /// Each group of six parameters belongs to one slot, and the groups are passed
        /// positionally. Because many neighbouring parameters share the same type, swapping two
        /// string or two value arguments compiles without error and silently stores the data in the
        /// wrong slot.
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
            string txIsEnabledVariableKey)
        {
            // Assignment is purely positional, mirroring the parameter list, and nothing is
            // validated. Unused slots keep whatever the caller passed, often default values such
            // as zero, false or the minimum date.
            this.UiInstance = uiInstance;
            this.IdStep = idStep;
            this.PrIndex = prIndex;
            this.TxAlias = txAlias;
            this.UiList = uiList;
            this.CdUserListCodeLog = cdUserListCodeLog;
            this.CdUserListValueCode = cdUserListValueCode;
            // The change action is free text and is not checked against any set of allowed values.
            this.ChangeAction = changeAction;
            // The text slots accept null for both previous and current values, so a null on either
            // side is stored as given and is not turned into an empty string.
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
            // The numeric slots are doubles, so comparing previous with current may need a
            // tolerance. NaN is also stored as is.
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
            // For the bit slots, a default false cannot be told apart from an explicit false by
            // looking at this record alone.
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
            // For the date slots, a default DateTime is the minimum value. That value is stored
            // unchanged and is not treated as missing.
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
            // The enabled flag follows the same six-field pattern as the other slots, but it has
            // only one instance rather than three.
            this.IsEnabledPrevious = isEnabledPrevious;
            this.IsEnabledCurrent = isEnabledCurrent;
            this.CdIsEnabledAssignmentRule = cdIsEnabledAssignmentRule;
            this.TxIsEnabledVariableNamespace = txIsEnabledVariableNamespace;
            this.TxIsEnabledVariableName = txIsEnabledVariableName;
            this.TxIsEnabledVariableKey = txIsEnabledVariableKey;
        }

        /// <summary>
        /// All properties are get-only, so the record cannot change after it is built.
        /// </summary>
        public Guid UiInstance { get; }
        public long IdStep { get; }
        public int PrIndex { get; }
        public string TxAlias { get; }
        public Guid UiList { get; }
        public string CdUserListCodeLog { get; }
        public string CdUserListValueCode { get; }
        public string ChangeAction { get; }
        public string Text1Previous { get; }
        public string Text1Current { get; }
        public string CdText1AssignmentRule { get; }
        public string TxText1VariableNamespace { get; }
        public string TxText1VariableName { get; }
        public string TxText1VariableKey { get; }
        public string Text2Previous { get; }
        public string Text2Current { get; }
        public string CdText2AssignmentRule { get; }
        public string TxText2VariableNamespace { get; }
        public string TxText2VariableName { get; }
        public string TxText2VariableKey { get; }
        public string Text3Previous { get; }
        public string Text3Current { get; }
        public string CdText3AssignmentRule { get; }
        public string TxText3VariableNamespace { get; }
        public string TxText3VariableName { get; }
        public string TxText3VariableKey { get; }
        public double Numeric1Previous { get; }
        public double Numeric1Current { get; }
        public string CdNumeric1AssignmentRule { get; }
        public string TxNumeric1VariableNamespace { get; }
        public string TxNumeric1VariableName { get; }
        public string TxNumeric1VariableKey { get; }
        public double Numeric2Previous { get; }
        public double Numeric2Current { get; }
        public string CdNumeric2AssignmentRule { get; }
        public string TxNumeric2VariableNamespace { get; }
        public string TxNumeric2VariableName { get; }
        public string TxNumeric2VariableKey { get; }
        public double Numeric3Previous { get; }
        public double Numeric3Current { get; }
        public string CdNumeric3AssignmentRule { get; }
        public string TxNumeric3VariableNamespace { get; }
        public string TxNumeric3VariableName { get; }
        public string TxNumeric3VariableKey { get; }
        public int Integer1Previous { get; }
        public int Integer1Current { get; }
        public string CdInteger1AssignmentRule { get; }
        public string TxInteger1VariableNamespace { get; }
        public string TxInteger1VariableName { get; }
        public string TxInteger1VariableKey { get; }
        public int Integer2Previous { get; }
        public int Integer2Current { get; }
        public string CdInteger2AssignmentRule { get; }
        public string TxInteger2VariableNamespace { get; }
        public string TxInteger2VariableName { get; }
        public string TxInteger2VariableKey { get; }
        public int Integer3Previous { get; }
        public int Integer3Current { get; }
        public string CdInteger3AssignmentRule { get; }
        public string TxInteger3VariableNamespace { get; }
        public string TxInteger3VariableName { get; }
        public string TxInteger3VariableKey { get; }
        public bool Bit1Previous { get; }
        public bool Bit1Current { get; }
        public string CdBit1AssignmentRule { get; }
        public string TxBit1VariableNamespace { get; }
        public string TxBit1VariableName { get; }
        public string TxBit1VariableKey { get; }
        public bool Bit2Previous { get; }
        public bool Bit2Current { get; }
        public string CdBit2AssignmentRule { get; }
        public string TxBit2VariableNamespace { get; }
        public string TxBit2VariableName { get; }
        public string TxBit2VariableKey { get; }
        public bool Bit3Previous { get; }
        public bool Bit3Current { get; }
        public string CdBit3AssignmentRule { get; }
        public string TxBit3VariableNamespace { get; }
        public string TxBit3VariableName { get; }
        public string TxBit3VariableKey { get; }
        public DateTime Date1Previous { get; }
        public DateTime Date1Current { get; }
        public string CdDate1AssignmentRule { get; }
        public string TxDate1VariableNamespace { get; }
        public string TxDate1VariableName { get; }
        public string TxDate1VariableKey { get; }
        public DateTime Date2Previous { get; }
        public DateTime Date2Current { get; }
        public string CdDate2AssignmentRule { get; }
        public string TxDate2VariableNamespace { get; }
        public string TxDate2VariableName { get; }
        public string TxDate2VariableKey { get; }
        public DateTime Date3Previous { get; }
        public DateTime Date3Current { get; }
        public string CdDate3AssignmentRule { get; }
        public string TxDate3VariableNamespace { get; }
        public string TxDate3VariableName { get; }
        public string TxDate3VariableKey { get; }
        public bool IsEnabledPrevious { get; }
        public bool IsEnabledCurrent { get; }
        public string CdIsEnabledAssignmentRule { get; }
        public string TxIsEnabledVariableNamespace { get; }
        public string TxIsEnabledVariableName { get; }
        public string TxIsEnabledVariableKey { get; }
    }
}
