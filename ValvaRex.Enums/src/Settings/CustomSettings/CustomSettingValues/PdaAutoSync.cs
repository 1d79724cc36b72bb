/*
 * Sets how the PdaCenter synchronizes at startup: never, always or on demand. Each is serialized
 * as the same upper-case string in JSON, data contract and XML.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alla sicnronizzazione di avvio del PdaCenter.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "PdaAutoSync")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PdaAutoSync
    {
        #region Enum Values

        /// <summary>
        /// Default 0 leaves automatic sync off for an unset value.
        /// </summary>
        [EnumMember(Value = "AUTO_SYNC_NEVER")]
        [XmlEnum("AUTO_SYNC_NEVER")]
        [ValvaRexValue("AUTO_SYNC_NEVER")]
        AutoSyncNever = 0,

        [EnumMember(Value = "AUTO_SYNC_ALWAYS")]
        [XmlEnum("AUTO_SYNC_ALWAYS")]
        [ValvaRexValue("AUTO_SYNC_ALWAYS")]
        AutoSyncAlways = 1,

        /// <summary>
        /// OnDemand is 2 here, as in AgendaExpandEventsViewValue, but always and never swap places
        /// between the two enums.
        /// </summary>
        [EnumMember(Value = "AUTO_SYNC_ON_DEMAND")]
        [XmlEnum("AUTO_SYNC_ON_DEMAND")]
        [ValvaRexValue("AUTO_SYNC_ON_DEMAND")]
        AutoSyncOnDemand = 2,

        #endregion Enum Values
    }
}
