/*
 * Holds one entry of a user list as an immutable value object: its identifiers, three slots each
 * of text, double, integer, boolean and date values, an enabled flag, and for each of those
 * fifteen slots an optional pair of strings named CdFieldUser and TxConstraints. Every property is
 * get-only, so values can be set only by the two constructors. The shorter constructor fills in
 * the values alone. The longer one chains to it and then adds the thirty paired strings, which
 * otherwise stay null.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.State
{
    internal class UserListValuesProperties : IUserListValuesProperties, ISaveableDTO
    {
        /// <summary>
        /// The identifier and the two codes that locate the entry are copied as given; no
        /// constructor checks them for empty or null.
        /// </summary>
        public Guid UiList { get;  }
        public string UserListCode { get; }
        public string UserListValueCode { get; }
        public string Text1 { get; }
        public string Text2 { get; }
        public string Text3 { get; }
        /// <summary>
        /// Numeric slots are double, so a decimal value such as 0.1 is stored as the nearest binary
        /// double rather than exactly; the Integer slots below are int.
        /// </summary>
        public double Numeric1 { get; }
        public double Numeric2 { get; }
        public double Numeric3 { get;  }
        public int Integer1 { get; }
        public int Integer2 { get; }
        public int Integer3 { get; }
        public bool Bit1 { get; }
        public bool Bit2 { get; }
        public bool Bit3 { get; }
        /// <summary>
        /// Date slots are value types and cannot be null, so a caller with no date still has to
        /// pass some DateTime, for example default(DateTime).
        /// </summary>
        public DateTime Date1 { get; }
        public DateTime Date2 { get; }
        public DateTime Date3 { get; }
        public bool IsEnabled { get; }
        /// <summary>
        /// Each CdFieldUser string pairs with the TxConstraints string below it for the same slot,
        /// Text1 here. Both are null when the shorter constructor is used, so readers must allow
        /// for null.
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

        /// <summary>
        /// Copies the nineteen arguments straight into the properties in declaration order, with no
        /// validation or conversion, leaving all thirty CdFieldUser and TxConstraints properties
        /// null.
        /// </summary>
        public UserListValuesProperties(Guid uiList, string userListCode, string userListValueCode, string text1, string text2, string text3, double numeric1, double numeric2, double numeric3,
            int integer1, int integer2, int integer3, bool bit1, bool bit2, bool bit3, DateTime date1, DateTime date2, DateTime date3, bool isEnabled)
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
        }

        /// <summary>
        /// Takes the same nineteen leading arguments followed by thirty strings in pairs of code
        /// then constraints, ordered Text, Numeric, Integer, Bit, Date, with 1 to 3 within each.
        /// All thirty are strings, so swapping two of them compiles silently and stores each in the
        /// wrong property.
        /// </summary>
        public UserListValuesProperties(Guid uiList, string userListCode, string userListValueCode, string text1, string text2, string text3, double numeric1, double numeric2, double numeric3,
            int integer1, int integer2, int integer3, bool bit1, bool bit2, bool bit3, DateTime date1, DateTime date2, DateTime date3, bool isEnabled, string cdFieldUserText1, string txConstraintsText1,
            string cdFieldUserText2, string txConstraintsText2, string cdFieldUserText3, string txConstraintsText3, string cdFieldUserNumeric1, string txConstraintsNumeric1,
            string cdFieldUserNumeric2, string txConstraintsNumeric2, string cdFieldUserNumeric3, string txConstraintsNumeric3, string cdFieldUserInteger1, string txConstraintsInteger1,
            string cdFieldUserInteger2, string txConstraintsInteger2, string cdFieldUserInteger3, string txConstraintsInteger3, string cdFieldUserBit1, string txConstraintsBit1,
            string cdFieldUserBit2, string txConstraintsBit2, string cdFieldUserBit3, string txConstraintsBit3, string cdFieldUserDate1, string txConstraintsDate1,
            string cdFieldUserDate2, string txConstraintsDate2, string cdFieldUserDate3, string txConstraintsDate3)
            : this(uiList, userListCode, userListValueCode, text1, text2, text3, numeric1, numeric2, numeric3, integer1, integer2, integer3, bit1, bit2, bit3, date1, date2, date3, isEnabled)
        {
            // The chained constructor has already set the nineteen values before this body runs,
            // so only the paired strings remain. For example, a caller passing null for
            // cdFieldUserDate3 gets a null CdFieldUserDate3, and the other fields are unaffected.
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
    }
}
