using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a customer value.
    /// </summary>
    internal interface ICustomerItem : IItem<ICustomerItemValue>, IEquatable<ICustomerItem>
    {
    }
}
