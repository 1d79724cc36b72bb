using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a serial number value.
    /// </summary>
    internal interface ISerialNumberItem : IItem<ISerialNumberItemValue>, IEquatable<ISerialNumberItem>
    {
    }
}
