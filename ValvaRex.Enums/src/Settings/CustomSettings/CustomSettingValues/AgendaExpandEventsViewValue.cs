/*
 * Gives the three ways agenda events can be expanded. Each is tied to one upper-case wire string,
 * shared by the JSON converter, EnumMember and XmlEnum.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alle modalità di espansione degli eventi nella pagina di agenda.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "AgendaExpandEventsViewValue")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgendaExpandEventsViewValue
    {
        #region Enum Values
        /// <summary>
        /// Integer 0 means always here, while in PdaAutoSync 0 means never, so integers must not be
        /// cast from one of these enums to another.
        /// </summary>
        [EnumMember(Value = "EXPAND_ALWAYS")]
        [XmlEnum("EXPAND_ALWAYS")]
        [ValvaRexValue("EXPAND_ALWAYS")]
        ExpandAlways = 0,
        [EnumMember(Value = "EXPAND_NEVER")]
        [XmlEnum("EXPAND_NEVER")]
        [ValvaRexValue("EXPAND_NEVER")]
        ExpandNever = 1,
        [EnumMember(Value = "EXPAND_ON_DEMAND")]
        [XmlEnum("EXPAND_ON_DEMAND")]
        [ValvaRexValue("EXPAND_ON_DEMAND")]
        ExpandOnDemand = 2,
        #endregion Enum Values
    }
}
