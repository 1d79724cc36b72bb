/*
 * Values for whether agenda events are expanded in the view: always, never or on demand, stored as
 * upper-case underscored strings.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class AgendaExpandEventsViewValueConstants
    {
        public const string ExpandAlways = "EXPAND_ALWAYS";
        public const string ExpandNever = "EXPAND_NEVER";
        public const string ExpandOnDemand = "EXPAND_ON_DEMAND";
    }
}
