/*
 * Carries one change to a user list entry as a flat record: the instance, step, position, alias
 * and list it belongs to, the list and value codes, a change action, and sixteen slots of six
 * fields each. Data enters only through the constructor, which copies each of its 104 arguments
 * into the property at the same position, and leaves only through the getters. There are no other
 * methods, so no call order matters. The class fills the IInstanceUserListChange and ISaveableDTO
 * contracts without adding behaviour of its own. Neither Equals nor GetHashCode is overridden, so
 * two records built from identical arguments still compare unequal.
 */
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
            int index,
            string stepAlias,
            Guid uiList,
            string userListCode,
            string userListValuesCode,
            string changeAction,
            string text1Previous,
            string text1Current,
            string text1Rule,
            string text1VariableNamespace,
            string text1VariableName,
            string text1VariableKey,
            string text2Previous,
            string text2Current,
            string text2Rule,
            string text2VariableNamespace,
            string text2VariableName,
            string text2VariableKey,
            string text3Previous,
            string text3Current,
            string text3Rule,
            string text3VariableNamespace,
            string text3VariableName,
            string text3VariableKey,
            double numeric1Previous,
            double numeric1Current,
            string numeric1Rule,
            string numeric1VariableNamespace,
            string numeric1VariableName,
            string numeric1VariableKey,
            double numeric2Previous,
            double numeric2Current,
            string numeric2Rule,
            string numeric2VariableNamespace,
            string numeric2VariableName,
            string numeric2VariableKey,
            double numeric3Previous,
            double numeric3Current,
            string numeric3Rule,
            string numeric3VariableNamespace,
            string numeric3VariableName,
            string numeric3VariableKey,
            int integer1Previous,
            int integer1Current,
            string integer1Rule,
            string integer1VariableNamespace,
            string integer1VariableName,
            string integer1VariableKey,
            int integer2Previous,
            int integer2Current,
            string integer2Rule,
            string integer2VariableNamespace,
            string integer2VariableName,
            string integer2VariableKey,
            int integer3Previous,
            int integer3Current,
            string integer3Rule,
            string integer3VariableNamespace,
            string integer3VariableName,
            string integer3VariableKey,
            bool bit1Previous,
            bool bit1Current,
            string bit1Rule,
            string bit1VariableNamespace,
            string bit1VariableName,
            string bit1VariableKey,
            bool bit2Previous,
            bool bit2Current,
            string bit2Rule,
            string bit2VariableNamespace,
            string bit2VariableName,
            string bit2VariableKey,
            bool bit3Previous,
            bool bit3Current,
            string bit3Rule,
            string bit3VariableNamespace,
            string bit3VariableName,
            string bit3VariableKey,
            DateTime date1Previous,
            DateTime date1Current,
            string date1Rule,
            string date1VariableNamespace,
            string date1VariableName,
            string date1VariableKey,
            DateTime date2Previous,
            DateTime date2Current,
            string date2Rule,
            string date2VariableNamespace,
            string date2VariableName,
            string date2VariableKey,
            DateTime date3Previous,
            DateTime date3Current,
            string date3Rule,
            string date3VariableNamespace,
            string date3VariableName,
            string date3VariableKey,
            bool isEnabledPrevious,
            bool isEnabledCurrent,
            string isEnabledRule,
            string isEnabledVariableNamespace,
            string isEnabledVariableName,
            string isEnabledVariableKey)
        {
            // Assignment is purely positional, mirroring the parameter list, and nothing is
            // validated. Unused slots keep whatever the caller passed, often default values such
            // as zero, false or the minimum date.
            this.UiInstance = uiInstance;
            // The index parameter lands in PrIndex and stepAlias lands in TxAlias, so a search by
            // parameter name will not find these properties.
            this.IdStep = idStep;
            this.PrIndex = index;
            this.TxAlias = stepAlias;
            // UiList is a second Guid besides UiInstance in the signature. Because both share a
            // type, passing them in reverse order compiles and stores the instance identifier as
            // the list identifier.
            this.UiList = uiList;
            // Two renames happen here: userListCode is stored as CdUserListCodeLog and
            // userListValuesCode as CdUserListValueCode. From userListCode through
            // text3VariableKey the signature has 21 strings in a row: two codes, the change
            // action, and three text slots of six strings each. This is the longest stretch where
            // a shifted argument goes unnoticed by the compiler.
            this.CdUserListCodeLog = userListCode;
            this.CdUserListValueCode = userListValuesCode;
            // The change action is free text and is not checked against any set of allowed values.
            this.ChangeAction = changeAction;
            // The text slots accept null for both previous and current values, so a null on either
            // side is stored as given and is not turned into an empty string.
            this.Text1Previous = text1Previous;
            this.Text1Current = text1Current;
            // Within every slot the order is fixed: previous, current, rule, namespace, name, key.
            // The rule argument goes into a property starting with Cd and ending in
            // AssignmentRule, and the last three go into Tx-prefixed properties, a naming scheme
            // every later slot repeats.
            this.CdText1AssignmentRule = text1Rule;
            // The namespace, name and key are three separate strings, so each may be null or empty
            // on its own. No check ties them together or requires all three when a rule is given.
            this.TxText1VariableNamespace = text1VariableNamespace;
            this.TxText1VariableName = text1VariableName;
            this.TxText1VariableKey = text1VariableKey;
            // The second and third text slots copy the first exactly, and only the digit in each
            // parameter and property name changes, so an edit to one slot usually has to be made
            // in all three.
            this.Text2Previous = text2Previous;
            this.Text2Current = text2Current;
            this.CdText2AssignmentRule = text2Rule;
            this.TxText2VariableNamespace = text2VariableNamespace;
            this.TxText2VariableName = text2VariableName;
            this.TxText2VariableKey = text2VariableKey;
            this.Text3Previous = text3Previous;
            this.Text3Current = text3Current;
            this.CdText3AssignmentRule = text3Rule;
            this.TxText3VariableNamespace = text3VariableNamespace;
            this.TxText3VariableName = text3VariableName;
            this.TxText3VariableKey = text3VariableKey;
            // The numeric slots are doubles, so comparing previous with current may need a
            // tolerance. NaN is also stored as is.
            this.Numeric1Previous = numeric1Previous;
            // Previous and current of a numeric slot are two adjacent doubles, so swapping them
            // compiles and records the change backwards. The same holds for every integer, bit and
            // date pair below.
            this.Numeric1Current = numeric1Current;
            this.CdNumeric1AssignmentRule = numeric1Rule;
            this.TxNumeric1VariableNamespace = numeric1VariableNamespace;
            this.TxNumeric1VariableName = numeric1VariableName;
            this.TxNumeric1VariableKey = numeric1VariableKey;
            // Numeric2 and Numeric3 repeat the Numeric1 layout, and their doubles accept positive
            // and negative infinity as well as any finite value.
            this.Numeric2Previous = numeric2Previous;
            this.Numeric2Current = numeric2Current;
            this.CdNumeric2AssignmentRule = numeric2Rule;
            this.TxNumeric2VariableNamespace = numeric2VariableNamespace;
            this.TxNumeric2VariableName = numeric2VariableName;
            this.TxNumeric2VariableKey = numeric2VariableKey;
            this.Numeric3Previous = numeric3Previous;
            this.Numeric3Current = numeric3Current;
            this.CdNumeric3AssignmentRule = numeric3Rule;
            this.TxNumeric3VariableNamespace = numeric3VariableNamespace;
            this.TxNumeric3VariableName = numeric3VariableName;
            this.TxNumeric3VariableKey = numeric3VariableKey;
            // Integer slots are int, not long, so each holds values only from int.MinValue to
            // int.MaxValue. Any narrowing of a larger number has to happen in the caller, before
            // this constructor runs.
            this.Integer1Previous = integer1Previous;
            this.Integer1Current = integer1Current;
            this.CdInteger1AssignmentRule = integer1Rule;
            this.TxInteger1VariableNamespace = integer1VariableNamespace;
            this.TxInteger1VariableName = integer1VariableName;
            this.TxInteger1VariableKey = integer1VariableKey;
            // Integer2 and Integer3 repeat the Integer1 layout: int previous and current values
            // followed by four strings.
            this.Integer2Previous = integer2Previous;
            this.Integer2Current = integer2Current;
            this.CdInteger2AssignmentRule = integer2Rule;
            this.TxInteger2VariableNamespace = integer2VariableNamespace;
            this.TxInteger2VariableName = integer2VariableName;
            this.TxInteger2VariableKey = integer2VariableKey;
            this.Integer3Previous = integer3Previous;
            this.Integer3Current = integer3Current;
            this.CdInteger3AssignmentRule = integer3Rule;
            this.TxInteger3VariableNamespace = integer3VariableNamespace;
            this.TxInteger3VariableName = integer3VariableName;
            this.TxInteger3VariableKey = integer3VariableKey;
            // For the bit slots, a default false cannot be told apart from an explicit false by
            // looking at this record alone.
            this.Bit1Previous = bit1Previous;
            this.Bit1Current = bit1Current;
            this.CdBit1AssignmentRule = bit1Rule;
            this.TxBit1VariableNamespace = bit1VariableNamespace;
            this.TxBit1VariableName = bit1VariableName;
            this.TxBit1VariableKey = bit1VariableKey;
            this.Bit2Previous = bit2Previous;
            this.Bit2Current = bit2Current;
            this.CdBit2AssignmentRule = bit2Rule;
            this.TxBit2VariableNamespace = bit2VariableNamespace;
            this.TxBit2VariableName = bit2VariableName;
            this.TxBit2VariableKey = bit2VariableKey;
            this.Bit3Previous = bit3Previous;
            this.Bit3Current = bit3Current;
            this.CdBit3AssignmentRule = bit3Rule;
            this.TxBit3VariableNamespace = bit3VariableNamespace;
            this.TxBit3VariableName = bit3VariableName;
            this.TxBit3VariableKey = bit3VariableKey;
            // For the date slots, a default DateTime is the minimum value. That value is stored
            // unchanged and is not treated as missing.
            this.Date1Previous = date1Previous;
            // Each DateTime keeps the Kind the caller gave it and is not converted to UTC or local
            // time here, so dates of different kinds can sit side by side in one record.
            this.Date1Current = date1Current;
            this.CdDate1AssignmentRule = date1Rule;
            this.TxDate1VariableNamespace = date1VariableNamespace;
            this.TxDate1VariableName = date1VariableName;
            this.TxDate1VariableKey = date1VariableKey;
            this.Date2Previous = date2Previous;
            this.Date2Current = date2Current;
            this.CdDate2AssignmentRule = date2Rule;
            this.TxDate2VariableNamespace = date2VariableNamespace;
            this.TxDate2VariableName = date2VariableName;
            this.TxDate2VariableKey = date2VariableKey;
            this.Date3Previous = date3Previous;
            this.Date3Current = date3Current;
            this.CdDate3AssignmentRule = date3Rule;
            this.TxDate3VariableNamespace = date3VariableNamespace;
            this.TxDate3VariableName = date3VariableName;
            this.TxDate3VariableKey = date3VariableKey;
            // The enabled flag follows the same six-field pattern as the other slots, but it has
            // only one instance rather than three.
            this.IsEnabledPrevious = isEnabledPrevious;
            this.IsEnabledCurrent = isEnabledCurrent;
            // The property names of this slot carry IsEnabled where the others carry a type and a
            // digit, so this slot is not reached by the Text1 to Date3 naming pattern.
            this.CdIsEnabledAssignmentRule = isEnabledRule;
            this.TxIsEnabledVariableNamespace = isEnabledVariableNamespace;
            this.TxIsEnabledVariableName = isEnabledVariableName;
            this.TxIsEnabledVariableKey = isEnabledVariableKey;
        }

        /// <summary>
        /// All properties are get-only, so the record cannot change after it is built.
        /// </summary>
        public Guid UiInstance { get; }
        /// <summary>
        /// IdStep is a long and PrIndex an int. A long step identifier cannot be passed for the int
        /// index without an explicit cast, which keeps this pair from being swapped silently.
        /// </summary>
        public long IdStep { get; }
        public int PrIndex { get; }
        /// <summary>
        /// TxAlias holds the string passed as stepAlias, and it may be null since nothing checks
        /// it.
        /// </summary>
        public string TxAlias { get; }
        public Guid UiList { get; }
        public string CdUserListCodeLog { get; }
        public string CdUserListValueCode { get; }
        public string ChangeAction { get; }
        /// <summary>
        /// Nothing checks that previous and current differ, in this slot or any other, so a record
        /// whose slots all hold equal pairs is accepted as it is.
        /// </summary>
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
        /// <summary>
        /// Unlike the text slots, the numeric, integer, bit and date slots use non-nullable types.
        /// A record therefore cannot express "no value" for them except through some ordinary value
        /// the caller chooses.
        /// </summary>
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
        /// <summary>
        /// DateTime is a value type, so these getters hand callers copies, and the stored dates
        /// cannot be altered through them.
        /// </summary>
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
        /// <summary>
        /// IsEnabledPrevious and IsEnabledCurrent come last in both the parameter list and the
        /// property list, so the enabled slot is always the final group of six arguments.
        /// </summary>
        public bool IsEnabledPrevious { get; }
        public bool IsEnabledCurrent { get; }
        public string CdIsEnabledAssignmentRule { get; }
        public string TxIsEnabledVariableNamespace { get; }
        public string TxIsEnabledVariableName { get; }
        public string TxIsEnabledVariableKey { get; }
    }
}
