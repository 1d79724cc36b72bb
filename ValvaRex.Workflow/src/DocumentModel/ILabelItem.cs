using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a label value.
    /// </summary>
    internal interface ILabelItem : IItem<ILabelItemValue>, IEquatable<ILabelItem>
    {
    }
}
