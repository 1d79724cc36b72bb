/*
 * Reads user-list metadata and item codes for a center through the TaltaTor business layer. The
 * Guid lookup returns the list's UiSync. The two code lookups copy the caller's additional
 * IUserListValuesProperties into TaltaTor UserListValue objects; they differ only in whether
 * filter, order and limit strings are passed along. The property lookup turns a TaltaTor
 * UserListValueInfo into a UserListValuesProperties DTO, or returns null when none is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class UserListValuesRepository : IUserListValuesRepository
    {
        /// <summary>
        /// The list is found by center and code, and its UiSync Guid is returned.
        /// </summary>
        public Guid GetUserListGuid(long idCenter, long idUser, string userListCode)
        {
            var list = TaltaTor.Core.Business.UserList.GetUserList(idCenter, userListCode);
            return list.UiSync;
        }

        public IEnumerable<string> GetUserListItemsCodes(long idCenter, long idUser, string userListCode, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties)
        {
            // This is the same field-by-field projection as in the searcher repository:
            // UserListValueCode becomes CdCode, and the value slots and IsEnabled are copied. A
            // null sequence makes Select throw ArgumentNullException.
            List<TaltaTor.Core.Business.UserListValue> UserListValues = additionalUserListValuesProperties.Select(p => new TaltaTor.Core.Business.UserListValue()
            {
                CdCode = p.UserListValueCode,
                Text1 = p.Text1,
                Text2 = p.Text2,
                Text3 = p.Text3,
                Integer1 = p.Integer1,
                Integer2 = p.Integer2,
                Integer3 = p.Integer3,
                Numeric1 = p.Numeric1,
                Numeric2 = p.Numeric2,
                Numeric3 = p.Numeric3,
                Date1 = p.Date1,
                Date2 = p.Date2,
                Date3 = p.Date3,
                Bit1 = p.Bit1,
                Bit2 = p.Bit2,
                Bit3 = p.Bit3,
                IsEnabled = p.IsEnabled
            }).ToList();
            // This overload applies no filter, order or limit.
            return TaltaTor.Core.Business.UserListValue.GetUserListItemsCodes(idCenter,idUser,userListCode, UserListValues);
        }

        /// <summary>
        /// This overload passes the filter, order and limit strings to TaltaTor unchanged.
        /// </summary>
        public IEnumerable<string> GetUserListItemsCodes(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties)
        {
            List<TaltaTor.Core.Business.UserListValue> UserListValues = additionalUserListValuesProperties.Select(p => new TaltaTor.Core.Business.UserListValue()
            {
                CdCode = p.UserListValueCode,
                Text1 = p.Text1,
                Text2 = p.Text2,
                Text3 = p.Text3,
                Integer1 = p.Integer1,
                Integer2 = p.Integer2,
                Integer3 = p.Integer3,
                Numeric1 = p.Numeric1,
                Numeric2 = p.Numeric2,
                Numeric3 = p.Numeric3,
                Date1 = p.Date1,
                Date2 = p.Date2,
                Date3 = p.Date3,
                Bit1 = p.Bit1,
                Bit2 = p.Bit2,
                Bit3 = p.Bit3,
                IsEnabled = p.IsEnabled
            }).ToList();
            return TaltaTor.Core.Business.UserListValue.GetUserListItemsCodes(idCenter, idUser, userListCode, filter, order, limit, UserListValues);
        }

        public IUserListValuesProperties GetUserListValuesProperties(long idCenter, long idUser, string userListCode, string userListValueCode)
        {
            // The value info is looked up by center, list code and item code.
            var value = TaltaTor.Core.Business.UserListValueInfo.GetUserListValueInfo(idCenter, userListCode, userListValueCode);
            if (value == null)
            {
                // When there is no such item, the method returns null rather than an empty DTO.
                return null;
            }
            // Argument order matters. Value slots go text, numeric, integer, bit, date, with bits
            // before dates unlike the searcher DTO. IsEnabled follows, then a field code and
            // constraints pair for each slot, in that same order.
            return new DTO.UserListValuesProperties(value.UiList, value.UserListCode, value.UserListValueCode, value.Text1, value.Text2, value.Text3, value.Numeric1, value.Numeric2, value.Numeric3, value.Integer1, value.Integer2, value.Integer3, value.Bit1, value.Bit2, value.Bit3, value.Date1, value.Date2, value.Date3, value.IsEnabled, value.CdFieldUserText1, value.TxConstraintsText1, value.CdFieldUserText2, value.TxConstraintsText2, value.CdFieldUserText3, value.TxConstraintsText3, value.CdFieldUserNumeric1, value.TxConstraintsNumeric1, value.CdFieldUserNumeric2, value.TxConstraintsNumeric2, value.CdFieldUserNumeric3, value.TxConstraintsNumeric3, value.CdFieldUserInteger1, value.TxConstraintsInteger1, value.CdFieldUserInteger2, value.TxConstraintsInteger2, value.CdFieldUserInteger3, value.TxConstraintsInteger3, value.CdFieldUserBit1, value.TxConstraintsBit1, value.CdFieldUserBit2, value.TxConstraintsBit2, value.CdFieldUserBit3, value.TxConstraintsBit3, value.CdFieldUserDate1, value.TxConstraintsDate1, value.CdFieldUserDate2, value.TxConstraintsDate2, value.CdFieldUserDate3, value.TxConstraintsDate3);

        }
    }
}
