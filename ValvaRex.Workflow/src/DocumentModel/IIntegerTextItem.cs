using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a integer value.
    /// </summary>
    internal interface IIntegerTextItem : IItem<IIntegerTextItemValue>, IEquatable<IIntegerTextItem>
    {
    }
}
