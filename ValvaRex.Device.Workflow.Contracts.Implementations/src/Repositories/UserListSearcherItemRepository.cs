/*
 * Adapts user-list searcher queries to the TaltaTor business layer. Each method first copies the
 * caller's additional IUserListValuesProperties into TaltaTor UserListValue objects, field by
 * field. It then passes them, with the center, the user, the list code and the filter, order and
 * limit strings, to a static TaltaTor method. Counting and validation return the TaltaTor result
 * directly. Fetching the first item wraps the TaltaTor value in a UserListSearcherItem DTO, or
 * returns null when nothing is found.
 */
using TaltaTor.Core.Business;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class UserListSearcherItemRepository : IUserListSearcherItemRepository
    {
        public long GetUserListItemsCount(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties)
        {
            // The projection maps UserListValueCode to CdCode and copies the three Text, Integer,
            // Numeric, Date and Bit slots and IsEnabled one to one. A null sequence makes Select
            // throw ArgumentNullException; an empty one yields an empty list.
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
            // Filter, order and limit are passed on as raw strings; this layer neither parses nor
            // checks them.
            return TaltaTor.Core.Business.UserListSearcherItem.GetUserListItemsCount(idCenter, idUser, userListCode, filter, order, limit, fields, UserListValues);
        }

        public bool ValidateUserListSearcherValue(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<UserListSearcherFields> fields, IDictionary<UserListSearcherFields, object> values, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties)
        {
            // This is the same projection as in the count method, so a field added to one copy
            // must be added to the others.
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
            // The values dictionary is passed through with the other arguments, and the bool comes
            // straight from TaltaTor.
            return TaltaTor.Core.Business.UserListSearcherItem.ValidateUserListSearcherValue(idCenter, idUser, userListCode, filter, order, limit, fields, values, UserListValues);
        }

        /// <summary>
        /// Unlike the other two methods, this one takes no field list and queries UserListValue
        /// rather than UserListSearcherItem.
        /// </summary>
        public IUserListSearcherItem GetFirstUserListItem(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties)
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
            var value = TaltaTor.Core.Business.UserListValue.GetFirstUserListItem(idCenter, idUser, userListCode, filter, order, limit, UserListValues);
            // When no item matches, the method returns null rather than an empty DTO.
            if (value == null)
            {
                return null;
            }
            // The DTO takes its list code from the request, not from the result. Its value slots
            // are passed in the order text, numeric, integer, date, bit.
            return new DTO.UserListSearcherItem(userListCode, value.CdCode, value.Text1, value.Text2, value.Text3, value.Numeric1, value.Numeric2, value.Numeric3, value.Integer1, value.Integer2, value.Integer3, value.Date1, value.Date2, value.Date3, value.Bit1, value.Bit2, value.Bit3);
        }
    }
}
