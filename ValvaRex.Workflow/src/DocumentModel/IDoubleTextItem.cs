using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a decimal value.
    /// </summary>
    internal interface IDoubleTextItem : IItem<IDoubleTextItemValue>, IEquatable<IDoubleTextItem>
    {
    }
}
