/*
 * Reads the field definitions of a user list through the TaltaTor UserListField business object,
 * either by the list's uiList or by list code and centre. Each definition is copied into a
 * DTO.UserListField carrying UiList, CdFieldTable, CdFieldUser, PrIndex and TxConstraints.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class UserListFieldsRepository : IUserListFieldsRepository
    {
        public IEnumerable<IUserListField> GetUserListFields(Guid uiList)
        {
            var userListFields = UserListField.GetUserListFields(uiList);

            // Results are materialised with ToList in the order of the business list; an empty
            // business list yields an empty result.
            var fields = userListFields.Select((userListField) => new DTO.UserListField(userListField.UiList,
                                                         userListField.CdFieldTable,
                                                         userListField.CdFieldUser,
                                                         userListField.PrIndex,
                                                         userListField.TxConstraints))
                                                         .ToList();

            return fields;
        }


        public IEnumerable<IUserListField> GetUserListFields(string listCode, long idCenter)
        {
            var userListFields = UserListField.GetUserListFields(listCode, idCenter);

            // The mapping is identical to the uiList overload, so change both when the DTO
            // constructor changes.
            var fields = userListFields.Select((userListField) => new DTO.UserListField(userListField.UiList,
                                                         userListField.CdFieldTable,
                                                         userListField.CdFieldUser,
                                                         userListField.PrIndex,
                                                         userListField.TxConstraints))
                                                         .ToList();

            return fields;
        }
    }
}
