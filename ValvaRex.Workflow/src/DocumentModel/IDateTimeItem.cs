using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a date and time value.
    /// </summary>
    internal interface IDateTimeItem : IItem<IDateTimeItemValue>, IEquatable<IDateTimeItem>
    {
    }
}
