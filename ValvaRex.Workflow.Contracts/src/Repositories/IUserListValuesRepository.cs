/*
 * Declares lookups on user lists scoped by center and user: properties of one list value, the
 * list's Guid, and item codes, optionally narrowed by filter, order and limit strings.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.DTO;



namespace ValvaRex.Workflow.Contracts.Repositories
{
	public interface IUserListValuesRepository
	{
		IUserListValuesProperties GetUserListValuesProperties(long idCenter, long idUser, string userListCode, string userListValueCode);

		Guid GetUserListGuid(long idCenter, long idUser, string userListCode);

		IEnumerable<string> GetUserListItemsCodes(long idCenter, long idUser, string userListCode, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties);

		/// <summary>
		/// Adds filter, order and limit as raw strings to the item-code query; both overloads also
		/// take extra value properties.
		/// </summary>
		IEnumerable<string> GetUserListItemsCodes(long idCenter, long idUser, string userListCode, string filter, string order, string limit, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties);
	}
}
