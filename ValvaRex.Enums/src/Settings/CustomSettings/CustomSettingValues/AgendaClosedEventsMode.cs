using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alle modalità di visualizzazione degli eventi chiusi nella pagina di agenda.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "AgendaClosedEventsMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgendaClosedEventsMode
    {
        #region Enum Values
        /// <summary>
        /// The same text appears in EnumMember, XmlEnum and ValvaRexValue, so JSON, data contract
        /// and XML all carry "NEVER"; renaming the member alone leaves stored settings readable,
        /// but changing the string breaks them.
        /// </summary>
        [EnumMember(Value = "NEVER")]
        [XmlEnum("NEVER")]
        [ValvaRexValue("NEVER")]
        Never = 0,
        [EnumMember(Value = "ON_REQUEST")]
        [XmlEnum("ON_REQUEST")]
        [ValvaRexValue("ON_REQUEST")]
        OnRequest = 1,
        /// <summary>
        /// Always is 2; numeric order is not display order, so comparisons should use the member,
        /// not its number.
        /// </summary>
        [EnumMember(Value = "ALWAYS")]
        [XmlEnum("ALWAYS")]
        [ValvaRexValue("ALWAYS")]
        Always = 2,
        #endregion Enum Values
    }
}
