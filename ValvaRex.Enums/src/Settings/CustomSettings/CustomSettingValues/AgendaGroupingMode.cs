/*
 * Names the agenda grouping choices: none, by date or by object. Each member carries the same
 * upper-case text for every serializer.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alle modalità di raggruppamento degli eventi.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "AgendaGroupingMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgendaGroupingMode
    {
        #region Enum Values
        /// <summary>
        /// At 0, NoGrouping is the default value, so grouping is off unless it is set.
        /// </summary>
        [EnumMember(Value = "NO_GROUPING")]
        [XmlEnum("NO_GROUPING")]
        [ValvaRexValue("NO_GROUPING")]
        NoGrouping = 0,
        [EnumMember(Value = "DATE_GROUPING")]
        [XmlEnum("DATE_GROUPING")]
        [ValvaRexValue("DATE_GROUPING")]
        DateGrouping = 1,
        /// <summary>
        /// ObjectGrouping is 2 while ObjectOrderMode is 1, so map between the two enums by name,
        /// not by integer.
        /// </summary>
        [EnumMember(Value = "OBJECT_GROUPING")]
        [XmlEnum("OBJECT_GROUPING")]
        [ValvaRexValue("OBJECT_GROUPING")]
        ObjectGrouping = 2,
        #endregion Enum Values
    }
}
