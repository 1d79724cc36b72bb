/*
 * Automatic sync setting values: never, always or on demand, stored with the AUTO_SYNC_ prefix in
 * upper case.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class PdaAutoSyncConstants
    {
        public const string AutoSyncNever = "AUTO_SYNC_NEVER";
        public const string AutoSyncAlways = "AUTO_SYNC_ALWAYS";
        public const string AutoSyncOnDemand = "AUTO_SYNC_ON_DEMAND";
    }
}
