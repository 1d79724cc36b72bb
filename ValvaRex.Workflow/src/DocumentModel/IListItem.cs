using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a list value.
    /// </summary>
    internal interface IListItem : IItem<IListItemValue>, IEquatable<IListItem>
    {
    }
}
