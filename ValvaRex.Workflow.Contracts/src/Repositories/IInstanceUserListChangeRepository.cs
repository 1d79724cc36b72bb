/*
 * Reports whether an instance has recorded user list changes, and reads all of those changes by
 * instance Guid.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IInstanceUserListChangeRepository
    {
        /// <summary>
        /// ExistChanges returns only a bool, so callers can test for changes before asking for the
        /// full list.
        /// </summary>
        bool ExistChanges(Guid uiInstance);

        IEnumerable<IInstanceUserListChange> GetInstanceUsersListsChanges(Guid uiInstance);
    }
}
