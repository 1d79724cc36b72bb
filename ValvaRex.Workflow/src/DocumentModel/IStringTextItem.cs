using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a free text value.
    /// </summary>
    internal interface IStringTextItem : IItem<IStringTextItemValue>, IEquatable<IStringTextItem>
    {
    }
}
