/*
 * Menu settings for a device: whether the agenda and the models are visible, which menu opens
 * first, and a holder for event handlers. The holder currently has only a barcode-scan string. The
 * constructors fill every value, so a new instance never has null members.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;

namespace ValvaRex.Enums.Settings.CustomSettings
{
    public class DeviceMenuSettings : ICustomSetting
    {
        public bool AgendaVisible { get; set; }
        public bool ModelsVisible { get; set; }
        public DefaultMenu DefaultMenu { get; set; }
        public DeviceMenuSettingsEvents DeviceMenuEvents { get; set; }
        /// <summary>
        /// Defaults: both menus visible, models as the default menu, and a fresh events holder so
        /// DeviceMenuEvents is not null.
        /// </summary>
        public DeviceMenuSettings()
        {
            AgendaVisible = true;
            ModelsVisible = true;
            DefaultMenu = DefaultMenu.ModelsDefault;
            DeviceMenuEvents = new DeviceMenuSettingsEvents();
        }

    }

    public class DeviceMenuSettingsEvents
    {
        public DeviceMenuSettingsEvents()
        {
            // Starts as an empty string rather than null, so callers can read the length or
            // concatenate without a null check.
            OnBarcodeScanImplementation = string.Empty;
        }

        public string OnBarcodeScanImplementation { get; set; }
    }
}
