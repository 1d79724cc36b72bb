using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a check box value.
    /// </summary>
    internal interface ICheckItem : IItem<ICheckItemValue>, IEquatable<ICheckItem>
    {
    }
}
