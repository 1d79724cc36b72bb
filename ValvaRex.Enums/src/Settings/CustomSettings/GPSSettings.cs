/*
 * GPS settings: a mode, two optional integer values, and a flag for position fetching. The
 * constructor chooses ControllMode with fetching off and leaves both integers null, so callers
 * must handle the unset case before using them.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;

namespace ValvaRex.Enums.Settings.CustomSettings
{
    public class GPSSettings: ICustomSetting
    {
        public PdaGpsMode GpsMode { get; set; }
        public int? PositionValiditySeconds { get; set; }
        public bool PositionFetchActivated { get; set; }
        public int? GpsSendPosFreq { get; set; }

        public GPSSettings()
        {
            GpsMode = PdaGpsMode.ControllMode;
            PositionValiditySeconds = null;
            PositionFetchActivated = false;
            GpsSendPosFreq = null;
        }
    }
}
