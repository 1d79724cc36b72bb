using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a fixed list value.
    /// </summary>
    internal interface IFixedListItem : IItem<IFixedListItemValue>, IEquatable<IFixedListItem>
    {
    }
}
