/*
 * Holds one value row of a user list. It carries the list Guid, a list code and a value code,
 * three slots each of text, double, int, bool and DateTime data, and an enabled flag. For each of
 * the fifteen slots it also keeps a field code and a constraints string. The class attribute names
 * the ARC09_USERS_LIST_VALUES table. The Guid, the value code, the slots and the flag each name a
 * column, while the list code and the thirty descriptors name none. The full constructor sets
 * everything; the shorter one forwards nulls for the descriptors.
 */
using System;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    /// <summary>
    /// The table name sits on the class and the column names sit on the properties. No property can
    /// be set after construction, so a changed row means a new instance.
    /// </summary>
    [TableMapping("ARC09_USERS_LIST_VALUES")]
    public class UserListValuesProperties : IUserListValuesProperties, ISaveableDTO
    {
        /// <summary>
        /// Takes 49 arguments by position. First come the list Guid and two codes, then the fifteen
        /// values in the order text, numeric, integer, bit, date, then isEnabled as the 19th.
        /// Thirty descriptor strings follow as code-then-constraints pairs in the same slot order.
        /// For example, cdFieldUserText1 is the 20th argument and txConstraintsDate3 the 49th. All
        /// thirty are strings, so a shifted pair still compiles and lands in the wrong slot.
        /// </summary>
        public UserListValuesProperties(Guid uiList, string userListCode, string userListValueCode, string text1, string text2, string text3, double numeric1, double numeric2, double numeric3, int integer1, int integer2, int integer3, bool bit1, bool bit2, bool bit3, DateTime date1, DateTime date2, DateTime date3, bool isEnabled, string cdFieldUserText1, string txConstraintsText1, string cdFieldUserText2, string txConstraintsText2, string cdFieldUserText3, string txConstraintsText3, string cdFieldUserNumeric1, string txConstraintsNumeric1, string cdFieldUserNumeric2, string txConstraintsNumeric2, string cdFieldUserNumeric3, string txConstraintsNumeric3, string cdFieldUserInteger1, string txConstraintsInteger1, string cdFieldUserInteger2, string txConstraintsInteger2, string cdFieldUserInteger3, string txConstraintsInteger3, string cdFieldUserBit1, string txConstraintsBit1, string cdFieldUserBit2, string txConstraintsBit2, string cdFieldUserBit3, string txConstraintsBit3, string cdFieldUserDate1, string txConstraintsDate1, string cdFieldUserDate2, string txConstraintsDate2, string cdFieldUserDate3, string txConstraintsDate3)
        {
            UiList = uiList;
            UserListCode = userListCode;
            UserListValueCode = userListValueCode;
            Text1 = text1;
            Text2 = text2;
            Text3 = text3;
            Numeric1 = numeric1;
            Numeric2 = numeric2;
            Numeric3 = numeric3;
            Integer1 = integer1;
            Integer2 = integer2;
            Integer3 = integer3;
            Bit1 = bit1;
            Bit2 = bit2;
            Bit3 = bit3;
            Date1 = date1;
            Date2 = date2;
            Date3 = date3;
            IsEnabled = isEnabled;
            CdFieldUserText1 = cdFieldUserText1;
            TxConstraintsText1 = txConstraintsText1;
            CdFieldUserText2 = cdFieldUserText2;
            TxConstraintsText2 = txConstraintsText2;
            CdFieldUserText3 = cdFieldUserText3;
            TxConstraintsText3 = txConstraintsText3;
            CdFieldUserNumeric1 = cdFieldUserNumeric1;
            TxConstraintsNumeric1 = txConstraintsNumeric1;
            CdFieldUserNumeric2 = cdFieldUserNumeric2;
            TxConstraintsNumeric2 = txConstraintsNumeric2;
            CdFieldUserNumeric3 = cdFieldUserNumeric3;
            TxConstraintsNumeric3 = txConstraintsNumeric3;
            CdFieldUserInteger1 = cdFieldUserInteger1;
            TxConstraintsInteger1 = txConstraintsInteger1;
            CdFieldUserInteger2 = cdFieldUserInteger2;
            TxConstraintsInteger2 = txConstraintsInteger2;
            CdFieldUserInteger3 = cdFieldUserInteger3;
            TxConstraintsInteger3 = txConstraintsInteger3;
            CdFieldUserBit1 = cdFieldUserBit1;
            TxConstraintsBit1 = txConstraintsBit1;
            CdFieldUserBit2 = cdFieldUserBit2;
            TxConstraintsBit2 = txConstraintsBit2;
            CdFieldUserBit3 = cdFieldUserBit3;
            TxConstraintsBit3 = txConstraintsBit3;
            CdFieldUserDate1 = cdFieldUserDate1;
            TxConstraintsDate1 = txConstraintsDate1;
            CdFieldUserDate2 = cdFieldUserDate2;
            TxConstraintsDate2 = txConstraintsDate2;
            CdFieldUserDate3 = cdFieldUserDate3;
            TxConstraintsDate3 = txConstraintsDate3;
        }

        /// <summary>
        /// The stored values only, as a workflow's user-list changes give them; the field
        /// descriptors, which are not saved, stay null.
        /// </summary>
        public UserListValuesProperties(Guid userListUi, string userListCode, string value, string text1, string text2, string text3, double numeric1, double numeric2, double numeric3, int integer1, int integer2, int integer3, bool bit1, bool bit2, bool bit3, DateTime date1, DateTime date2, DateTime date3, bool isEnabled)
            : this(userListUi, userListCode, value, text1, text2, text3, numeric1, numeric2, numeric3, integer1, integer2, integer3, bit1, bit2, bit3, date1, date2, date3, isEnabled,
                   null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)
        {
        }

        [FieldMapping("UI_LIST")]
        public Guid UiList { get; }

        /// <summary>
        /// Has no FieldMapping, so unlike the values beside it, it is kept on the object but names
        /// no column of the mapped table.
        /// </summary>
        public string UserListCode { get; }

        /// <summary>
        /// The property name differs from its column CD_CODE, and the shorter constructor calls
        /// this argument value.
        /// </summary>
        [FieldMapping("CD_CODE")]
        public string UserListValueCode { get; }

        /// <summary>
        /// From Text1 to Date3 each column name is the property name in upper case; for example,
        /// Numeric2 maps to NUMERIC2.
        /// </summary>
        [FieldMapping("TEXT1")]
        public string Text1 { get; }

        [FieldMapping("TEXT2")]
        public string Text2 { get; }

        [FieldMapping("TEXT3")]
        public string Text3 { get; }

        [FieldMapping("NUMERIC1")]
        public double Numeric1 { get; }

        [FieldMapping("NUMERIC2")]
        public double Numeric2 { get; }

        [FieldMapping("NUMERIC3")]
        public double Numeric3 { get; }

        [FieldMapping("INTEGER1")]
        public int Integer1 { get; }

        [FieldMapping("INTEGER2")]
        public int Integer2 { get; }

        [FieldMapping("INTEGER3")]
        public int Integer3 { get; }

        /// <summary>
        /// Bits come before dates both in declaration order and in constructor order.
        /// </summary>
        [FieldMapping("BIT1")]
        public bool Bit1 { get; }

        [FieldMapping("BIT2")]
        public bool Bit2 { get; }

        [FieldMapping("BIT3")]
        public bool Bit3 { get; }

        [FieldMapping("DATE1")]
        public DateTime Date1 { get; }

        [FieldMapping("DATE2")]
        public DateTime Date2 { get; }

        [FieldMapping("DATE3")]
        public DateTime Date3 { get; }

        /// <summary>
        /// Maps to IS_ENABLED, the one value column whose name is not simply the upper-cased
        /// property name.
        /// </summary>
        [FieldMapping("IS_ENABLED")]
        public bool IsEnabled { get; }

        /// <summary>
        /// The thirty unmapped descriptor strings run from here to the end. Each pair has the same
        /// shape as the CdFieldUser and TxConstraints pair of UserListField, so code reading them
        /// must allow null.
        /// </summary>
        public string CdFieldUserText1 { get; }

        public string TxConstraintsText1 { get; }

        public string CdFieldUserText2 { get; }

        public string TxConstraintsText2 { get; }

        public string CdFieldUserText3 { get; }

        public string TxConstraintsText3 { get; }

        public string CdFieldUserNumeric1 { get; }

        public string TxConstraintsNumeric1 { get; }

        public string CdFieldUserNumeric2 { get; }

        public string TxConstraintsNumeric2 { get; }

        public string CdFieldUserNumeric3 { get; }

        public string TxConstraintsNumeric3 { get; }

        public string CdFieldUserInteger1 { get; }

        public string TxConstraintsInteger1 { get; }

        public string CdFieldUserInteger2 { get; }

        public string TxConstraintsInteger2 { get; }

        public string CdFieldUserInteger3 { get; }

        public string TxConstraintsInteger3 { get; }

        public string CdFieldUserBit1 { get; }

        public string TxConstraintsBit1 { get; }

        public string CdFieldUserBit2 { get; }

        public string TxConstraintsBit2 { get; }

        public string CdFieldUserBit3 { get; }

        public string TxConstraintsBit3 { get; }

        public string CdFieldUserDate1 { get; }

        public string TxConstraintsDate1 { get; }

        public string CdFieldUserDate2 { get; }

        public string TxConstraintsDate2 { get; }

        public string CdFieldUserDate3 { get; }

        public string TxConstraintsDate3 { get; }
    }
}
