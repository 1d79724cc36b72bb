using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a user list searcher value.
    /// </summary>
    internal interface IUserListSearcherItem : IItem<IUserListSearcherItemValue>, IEquatable<IUserListSearcherItem>
    {
    }
}
