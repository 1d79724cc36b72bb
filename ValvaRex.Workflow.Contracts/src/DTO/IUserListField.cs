/*
 * Read-only mapping of one user list field: table field code, user field code, index and
 * constraints text.
 */
using System;


namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IUserListField
    {
        Guid UiList { get; }

        string CdFieldTable { get; }

        string CdFieldUser { get; }

        int PrIndex { get; }

        string TxConstraints { get; }
    }
}
