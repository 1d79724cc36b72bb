/*
 * Setting values for how closed agenda events are handled: "NEVER", "ON_REQUEST" or "ALWAYS", in
 * upper case with underscores.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class AgendaClosedEventsModeConstants
    {
        public const string Never = "NEVER";
        public const string OnRequest = "ON_REQUEST";
        public const string Always = "ALWAYS";
    }
}
