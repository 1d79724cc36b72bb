using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a product value.
    /// </summary>
    internal interface IProductItem : IItem<IProductItemValue>, IEquatable<IProductItem>
    {
    }
}
