/*
 * Runs user list searches for a center and a user, described by a list code plus filter, order and
 * limit strings, with extra value properties passed alongside.
 */
using System.Collections.Generic;

using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IUserListSearcherItemRepository
    {
        /// <summary>
        /// GetUserListItemsCount returns a long count for the same inputs a search uses, plus the
        /// set of fields.
        /// </summary>
        long GetUserListItemsCount(
             long idCenter,
             long idUser,
             string userListCode,
             string filter,
             string order,
             string limit,
             IEnumerable<UserListSearcherFields> fields,
             IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties);

        /// <summary>
        /// ValidateUserListSearcherValue also takes a dictionary of values keyed by field and
        /// returns a bool.
        /// </summary>
        bool ValidateUserListSearcherValue(
            long idCenter,
            long idUser,
            string userListCode,
            string filter,
            string order,
            string limit,
            IEnumerable<UserListSearcherFields> fields,
            IDictionary<UserListSearcherFields, object> values,
            IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties);

        /// <summary>
        /// GetFirstUserListItem leaves out the field set and returns a single
        /// IUserListSearcherItem.
        /// </summary>
        IUserListSearcherItem GetFirstUserListItem(
            long idCenter,
            long idUser,
            string userListCode,
            string filter,
            string order,
            string limit,
            IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties);
    }
}
