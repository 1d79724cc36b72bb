/*
 * Defines ten setting keys, numbered 0 to 9 in declaration order. Newtonsoft JSON, DataContract
 * and XmlSerializer each write a key as an upper-case code separated by underscores. Member names
 * are not derived from the codes: PdaSyncSettings keeps the PDA prefix of PDA_SYNC_SETTINGS, while
 * some other names drop it. The serialized text is the code, so a member can be renamed freely,
 * but changing a code means older text no longer reads back.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;
using System.Xml.Serialization;
namespace ValvaRex.Enums.Settings.CustomSettings
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "CustomSettingsTypes")]
    public enum CustomSettingsTypes
    {
        /// <summary>
        /// Each key keeps its code identical across EnumMember, XmlEnum and ValvaRexValue, so a
        /// setting reads back the same whichever serializer wrote it.
        /// </summary>
        [EnumMember(Value = "PDA_GPS_MODE")][XmlEnum("PDA_GPS_MODE")][ValvaRexValue("PDA_GPS_MODE")] PdaGpsMode,
        [EnumMember(Value = "PDA_DATABASE_MIN_FULL_DATE")][XmlEnum("PDA_DATABASE_MIN_FULL_DATE")][ValvaRexValue("PDA_DATABASE_MIN_FULL_DATE")] PdaDatabaseMinFullDate,
        [EnumMember(Value = "USER_CENTER_DOCUMENTS_VISIBILITY")][XmlEnum("USER_CENTER_DOCUMENTS_VISIBILITY")][ValvaRexValue("USER_CENTER_DOCUMENTS_VISIBILITY")] UserCenterDocumentsVisibility,
        [EnumMember(Value = "PDA_SYNC_SETTINGS")][XmlEnum("PDA_SYNC_SETTINGS")][ValvaRexValue("PDA_SYNC_SETTINGS")] PdaSyncSettings,
        /// <summary>
        /// DeviceMenuSettings drops the Pda prefix that its code PDA_DEVICE_MENU_SETTINGS carries,
        /// as do DeviceAgendaSettings and DeviceInstancesSettings.
        /// </summary>
        [EnumMember(Value = "PDA_DEVICE_MENU_SETTINGS")][XmlEnum("PDA_DEVICE_MENU_SETTINGS")][ValvaRexValue("PDA_DEVICE_MENU_SETTINGS")] DeviceMenuSettings,
        [EnumMember(Value = "PDA_DEVICE_AGENDA_SETTINGS")][XmlEnum("PDA_DEVICE_AGENDA_SETTINGS")][ValvaRexValue("PDA_DEVICE_AGENDA_SETTINGS")] DeviceAgendaSettings,
        [EnumMember(Value = "ADVANCED_DATA_DOWNLOAD_SETTINGS")][XmlEnum("ADVANCED_DATA_DOWNLOAD_SETTINGS")][ValvaRexValue("ADVANCED_DATA_DOWNLOAD_SETTINGS")] AdvancedDataDownloadSettings,
        [EnumMember(Value = "AUTO_SYNC_SETTINGS")][XmlEnum("AUTO_SYNC_SETTINGS")][ValvaRexValue("AUTO_SYNC_SETTINGS")] AutoSyncSettings,
        [EnumMember(Value = "WEB_AGENDA_SETTINGS")][XmlEnum("WEB_AGENDA_SETTINGS")][ValvaRexValue("WEB_AGENDA_SETTINGS")] WebAgendaSettings,
        /// <summary>
        /// DeviceInstancesSettings is 9, the last key. New keys go after it so earlier integer
        /// values stay fixed.
        /// </summary>
        [EnumMember(Value = "PDA_DEVICE_INSTANCES_SETTINGS")][XmlEnum("PDA_DEVICE_INSTANCES_SETTINGS")][ValvaRexValue("PDA_DEVICE_INSTANCES_SETTINGS")] DeviceInstancesSettings
    }
}
