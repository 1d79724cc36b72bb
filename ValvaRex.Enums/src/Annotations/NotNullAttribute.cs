using System;

namespace ValvaRex.Enums.Annotations
{
    /// <summary>
    /// Indicates that the value of marked element could never be <c>null</c>.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Field
        | AttributeTargets.Parameter
        | AttributeTargets.Delegate
        | AttributeTargets.Method
        | AttributeTargets.Property
        )]
    public sealed class NotNullAttribute : Attribute
    {
        public NotNullAttribute()
        {
        }
    }
}
