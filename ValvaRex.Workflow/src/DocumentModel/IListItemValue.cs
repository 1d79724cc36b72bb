/*
 * List item value carrying a code, a description and an optional list-item Guid, equatable with
 * agenda list values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IListItemValue : IItemValue, IEquatable<IListItemValue>, IEquatable<IListAgendaItemValue>
    {
        string Code { get; }
        string Description { get; }
        Guid? UiListItem { get; }
    }
}
