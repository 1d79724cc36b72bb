/*
 * Read-only description of one field of a user list: the list Guid, a table field code, a user
 * field code, an index and a constraints string, all stored as given.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class UserListField : IUserListField
    {
        public UserListField(Guid uiList, string cdFieldTable, string cdFieldUser, int prIndex, string txConstraints)
        {
            UiList = uiList;
            CdFieldTable = cdFieldTable;
            CdFieldUser = cdFieldUser;
            PrIndex = prIndex;
            TxConstraints = txConstraints;
        }

        public Guid UiList { get; }

        public string CdFieldTable { get; }

        public string CdFieldUser { get; }

        public int PrIndex { get; }

        public string TxConstraints { get; }
    }
}
