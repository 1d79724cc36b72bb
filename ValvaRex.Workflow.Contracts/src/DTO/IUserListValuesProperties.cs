/*
 * Saveable values of one user list entry, keyed by list Guid, list code and value code, with an
 * enabled flag. It carries the same fifteen typed slots as IUserListSearcherItem. Each slot also
 * has a user field code and a constraints string. IUserListSearcherItemRepository receives a
 * sequence of these objects as additional properties for every search, count and validation call.
 */
using System;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IUserListValuesProperties : ISaveableDTO
    {
        Guid UiList { get; }

        string UserListCode { get; }

        string UserListValueCode { get; }

        /// <summary>
        /// Text1 through Date3 share their names and types with the Current and Previous pairs on
        /// IInstanceUserListChange.
        /// </summary>
        string Text1 { get; }

        string Text2 { get; }

        string Text3 { get; }

        double Numeric1 { get; }
        double Numeric2 { get; }
        double Numeric3 { get; }

        int Integer1 { get; }

        int Integer2 { get; }

        int Integer3 { get; }

        bool Bit1 { get; }

        bool Bit2 { get; }

        bool Bit3 { get; }

        DateTime Date1 { get; }

        DateTime Date2 { get; }

        DateTime Date3 { get; }

        /// <summary>
        /// IsEnabled is the only value here with no field-code and constraints pair.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Each CdFieldUser and TxConstraints pair holds, for one slot, the same kind of data that
        /// IUserListField exposes as CdFieldUser and TxConstraints. This lets one object carry its
        /// field mapping next to its values.
        /// </summary>
        string CdFieldUserText1 { get; }

        string TxConstraintsText1 { get; }

        string CdFieldUserText2 { get; }

        string TxConstraintsText2 { get; }

        string CdFieldUserText3 { get; }

        string TxConstraintsText3 { get; }

        string CdFieldUserNumeric1 { get; }

        string TxConstraintsNumeric1 { get; }

        string CdFieldUserNumeric2 { get; }

        string TxConstraintsNumeric2 { get; }

        string CdFieldUserNumeric3 { get; }

        string TxConstraintsNumeric3 { get; }

        string CdFieldUserInteger1 { get; }

        string TxConstraintsInteger1 { get; }

        string CdFieldUserInteger2 { get; }

        string TxConstraintsInteger2 { get; }

        string CdFieldUserInteger3 { get; }

        string TxConstraintsInteger3 { get; }

        string CdFieldUserBit1 { get; }

        string TxConstraintsBit1 { get; }

        string CdFieldUserBit2 { get; }

        string TxConstraintsBit2 { get; }

        string CdFieldUserBit3 { get; }

        string TxConstraintsBit3 { get; }

        string CdFieldUserDate1 { get; }

        string TxConstraintsDate1 { get; }

        string CdFieldUserDate2 { get; }

        string TxConstraintsDate2 { get; }

        string CdFieldUserDate3 { get; }

        string TxConstraintsDate3 { get; }
    }
}
