/*
 * Read-only list item with its own Guid, a center, a parent Guid, a code, a description, an order,
 * an integer flag, parameter text and an enabled state.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IListItem
    {
        Guid UiListItem { get; }

        long IdCenter { get; }

        Guid UiParent { get; }

        string CdCode { get; }

        string DsDescription { get; }

        int PrOrder { get; }

        int IfFlag { get; }

        string TxParams { get; }

        bool IsEnabled { get; }
    }
}
