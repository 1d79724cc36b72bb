using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    /// <summary>
    /// Field mappings of a list, looked up by id or by code within a center.
    /// </summary>
    public interface IUserListFieldsRepository
    {
        IEnumerable<IUserListField> GetUserListFields(System.Guid uiList);

        IEnumerable<IUserListField> GetUserListFields(string listCode, long idCenter);
    }
}
