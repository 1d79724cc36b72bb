/*
 * Sync settings: frequency in minutes, Wi-Fi-only syncing and the automatic sync mode. Defaults
 * are 30 minutes, Wi-Fi only and on demand. SyncFreqMins is nullable, so it is null only if it is
 * cleared later.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;

namespace ValvaRex.Enums.Settings.CustomSettings
{
    public class SyncSettings : ICustomSetting
    {
        public int? SyncFreqMins { get; set; }
        public bool SyncOnlyInWiFi { get; set; }
        public PdaAutoSync AutoSync { get; set; }

        public SyncSettings()
        {
            SyncFreqMins = 30;
            SyncOnlyInWiFi = true;
            AutoSync = PdaAutoSync.AutoSyncOnDemand;
        }
    }
}
