/*
 * Agenda ordering mode values: "DATE_ORDER_MODE" or "OBJECT_ORDER_MODE". They are exact-match
 * strings.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class AgendaEventsOrderModeConstants
    {
        public const string DateOrderMode = "DATE_ORDER_MODE";
        public const string ObjectOrderMode = "OBJECT_ORDER_MODE";
    }
}
