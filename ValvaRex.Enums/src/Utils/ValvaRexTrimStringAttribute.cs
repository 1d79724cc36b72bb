/*
 * An empty marker attribute: it carries no data, only its presence.
 */
using System;

namespace ValvaRex.Enums.Utils
{
    public class ValvaRexTrimStringAttribute : Attribute
    {
        public ValvaRexTrimStringAttribute()
        {
        }
    }
}
