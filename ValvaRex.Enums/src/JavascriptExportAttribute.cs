/*
 * An empty marker attribute: it carries no data, only its presence.
 */
using System;

namespace ValvaRex.Enums
{
    public class JavascriptExportAttribute : Attribute
    {
        public JavascriptExportAttribute()
        {
        }
    }
}
