/*
 * Saveable record of a change to one user list value, made by an instance at a given step and
 * index. Besides the list Guid, the list and value codes and a change action, it repeats one
 * pattern for sixteen fields: three each of text, numeric, integer, bit and date, plus IsEnabled.
 * Each field has a previous and a current value and four strings: an assignment-rule code and a
 * variable namespace, name and key.
 */
using System;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IInstanceUserListChange : ISaveableDTO
    {
        Guid UiInstance { get; }

        long IdStep { get; }

        int PrIndex { get; }

        string TxAlias { get; }

        /// <summary>
        /// UiList is the same kind of Guid key as IUserListField.UiList and
        /// IUserListValuesProperties.UiList, and IUserListFieldsRepository can read a list's fields
        /// by it.
        /// </summary>
        Guid UiList { get; }

        string CdUserListCodeLog { get; }

        string CdUserListValueCode { get; }

        /// <summary>
        /// ChangeAction is a free string, and nothing in this contract limits its values.
        /// </summary>
        string ChangeAction { get; }

        /// <summary>
        /// The Previous and Current pair holds the field's value before and after the change. The
        /// CdText1AssignmentRule code and the namespace, name and key strings that follow make up
        /// the per-field group, and every other field repeats it.
        /// </summary>
        string Text1Previous { get; }

        string Text1Current { get; }

        string CdText1AssignmentRule { get; }

        string TxText1VariableNamespace { get; }

        string TxText1VariableName { get; }

        string TxText1VariableKey { get; }

        string Text2Previous { get; }

        string Text2Current { get; }

        string CdText2AssignmentRule { get; }

        string TxText2VariableNamespace { get; }

        string TxText2VariableName { get; }

        string TxText2VariableKey { get; }

        string Text3Previous { get; }

        string Text3Current { get; }

        string CdText3AssignmentRule { get; }

        string TxText3VariableNamespace { get; }

        string TxText3VariableName { get; }

        string TxText3VariableKey { get; }

        /// <summary>
        /// The numeric slots are double, the integer slots int, the bit slots bool and the date
        /// slots DateTime. These match the types of Numeric1 through Date3 on
        /// IUserListValuesProperties and IUserListSearcherItem.
        /// </summary>
        double Numeric1Previous { get; }

        double Numeric1Current { get; }

        string CdNumeric1AssignmentRule { get; }

        string TxNumeric1VariableNamespace { get; }

        string TxNumeric1VariableName { get; }

        string TxNumeric1VariableKey { get; }

        double Numeric2Previous { get; }

        double Numeric2Current { get; }

        string CdNumeric2AssignmentRule { get; }

        string TxNumeric2VariableNamespace { get; }

        string TxNumeric2VariableName { get; }

        string TxNumeric2VariableKey { get; }

        double Numeric3Previous { get; }

        double Numeric3Current { get; }

        string CdNumeric3AssignmentRule { get; }

        string TxNumeric3VariableNamespace { get; }

        string TxNumeric3VariableName { get; }

        string TxNumeric3VariableKey { get; }

        int Integer1Previous { get; }

        int Integer1Current { get; }

        string CdInteger1AssignmentRule { get; }

        string TxInteger1VariableNamespace { get; }

        string TxInteger1VariableName { get; }

        string TxInteger1VariableKey { get; }

        int Integer2Previous { get; }

        int Integer2Current { get; }

        string CdInteger2AssignmentRule { get; }

        string TxInteger2VariableNamespace { get; }

        string TxInteger2VariableName { get; }

        string TxInteger2VariableKey { get; }

        int Integer3Previous { get; }

        int Integer3Current { get; }

        string CdInteger3AssignmentRule { get; }

        string TxInteger3VariableNamespace { get; }

        string TxInteger3VariableName { get; }

        string TxInteger3VariableKey { get; }

        bool Bit1Previous { get; }

        bool Bit1Current { get; }

        string CdBit1AssignmentRule { get; }

        string TxBit1VariableNamespace { get; }

        string TxBit1VariableName { get; }

        string TxBit1VariableKey { get; }

        bool Bit2Previous { get; }

        bool Bit2Current { get; }

        string CdBit2AssignmentRule { get; }

        string TxBit2VariableNamespace { get; }

        string TxBit2VariableName { get; }

        string TxBit2VariableKey { get; }

        bool Bit3Previous { get; }

        bool Bit3Current { get; }

        string CdBit3AssignmentRule { get; }

        string TxBit3VariableNamespace { get; }

        string TxBit3VariableName { get; }

        string TxBit3VariableKey { get; }

        /// <summary>
        /// The date slots are non-nullable DateTime, so this contract has no null for an empty
        /// date, and an absent value still has to be some DateTime.
        /// </summary>
        DateTime Date1Previous { get; }

        DateTime Date1Current { get; }

        string CdDate1AssignmentRule { get; }

        string TxDate1VariableNamespace { get; }

        string TxDate1VariableName { get; }

        string TxDate1VariableKey { get; }

        DateTime Date2Previous { get; }

        DateTime Date2Current { get; }

        string CdDate2AssignmentRule { get; }

        string TxDate2VariableNamespace { get; }

        string TxDate2VariableName { get; }

        string TxDate2VariableKey { get; }

        DateTime Date3Previous { get; }

        DateTime Date3Current { get; }

        string CdDate3AssignmentRule { get; }

        string TxDate3VariableNamespace { get; }

        string TxDate3VariableName { get; }

        string TxDate3VariableKey { get; }

        /// <summary>
        /// IsEnabledPrevious and IsEnabledCurrent follow the same six-member pattern for the
        /// value's enabled flag, matching IUserListValuesProperties.IsEnabled.
        /// </summary>
        bool IsEnabledPrevious { get; }

        bool IsEnabledCurrent { get; }

        string CdIsEnabledAssignmentRule { get; }

        string TxIsEnabledVariableNamespace { get; }

        string TxIsEnabledVariableName { get; }

        string TxIsEnabledVariableKey { get; }
    }
}
