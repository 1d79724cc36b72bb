/*
 * Two marker attributes; the constructors store nothing, so the arguments exist only in assembly
 * metadata at each use, readable through CustomAttributeData.
 */
using System;

namespace ValvaRex.Enums.Annotations
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class ConstantAttribute : Attribute 
    {
        public ConstantAttribute(params string[] values)
        {
            
        }

        public ConstantAttribute(Type enumerator)
        {
            
        }
    }

    /// <summary>
    /// Unlike ConstantAttribute, this one may also be placed on delegates and methods.
    /// </summary>
    [AttributeUsage(AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class MustIncludeAttribute : Attribute
    {
        public MustIncludeAttribute(params string[] path)
        {
        }
    }
}
