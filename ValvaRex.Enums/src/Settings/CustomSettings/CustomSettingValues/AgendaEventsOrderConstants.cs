/*
 * Setting values for agenda event ordering: "ASCENDING_ORDER" or "DESCENDING_ORDER". They are
 * upper-case strings.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class AgendaEventsOrderConstants
    {
        public const string AscendingOrder = "ASCENDING_ORDER";
        public const string DescendingOrder = "DESCENDING_ORDER";
    }
}
