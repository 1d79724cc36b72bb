/*
 * Pairs a user id with that user's custom settings. Each entry links a center id, a setting kind
 * and a value typed by the ICustomSetting interface. The settings classes in this folder implement
 * that interface.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ValvaRex.Enums.Settings.CustomSettings.UtilityObjects
{
    public class UserCustomSettings
    {
        public long IdUser { get; set; }
        public IList<UserCustomSetting> UserCustomSettingList { get; set; }

        public UserCustomSettings(long idUs)
        {
            IdUser = idUs;
            // Starting with an empty list lets callers add entries right away without a null
            // check.
            UserCustomSettingList = new List<UserCustomSetting>();
        }
    }

    public class UserCustomSetting
    {
        public long IdCenter { get; set; }
        public CustomSettingsTypes Setting { get; set; }
        /// <summary>
        /// The value is held through the interface, so code reading it must cast to the concrete
        /// settings class that matches Setting.
        /// </summary>
        public ICustomSetting SettingValue { get; set; }
    }
}
