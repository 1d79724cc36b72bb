/*
 * Method attribute that stores the types passed to it; only the constructor sets Types, which is
 * an empty array when no types are given.
 */
using System;

namespace ValvaRex.Workflows.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class GenerateRuntimeTypeMethodAttribute : Attribute
    {
        public Type[] Types { get; private set; }

        public GenerateRuntimeTypeMethodAttribute(params Type[] types)
        {
            this.Types = types;
        }
    }
}
