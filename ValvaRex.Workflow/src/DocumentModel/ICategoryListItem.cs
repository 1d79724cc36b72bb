using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a category list value.
    /// </summary>
    internal interface ICategoryListItem : IItem<ICategoryListItemValue>, IEquatable<ICategoryListItem>
    {
    }
}
