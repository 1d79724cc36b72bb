/*
 * Lists the two bases for ordering agenda events, by date or by object. Each is written as one
 * upper-case string in JSON, data contract and XML form.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alle modalità di ordinamento degli eventi nella pagina dell'agenda.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "AgendaEventsOrderMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgendaEventsOrderMode
    {
        #region Enum Values

        /// <summary>
        /// Numbers are explicit, so reordering members keeps stored integers; 0 is also what an
        /// unset field of this type holds.
        /// </summary>
        [EnumMember(Value = "DATE_ORDER_MODE")]
        [XmlEnum("DATE_ORDER_MODE")]
        [ValvaRexValue("DATE_ORDER_MODE")]
        DateOrderMode = 0,
        [EnumMember(Value = "OBJECT_ORDER_MODE")]
        [XmlEnum("OBJECT_ORDER_MODE")]
        [ValvaRexValue("OBJECT_ORDER_MODE")]
        ObjectOrderMode = 1

        #endregion Enum Values
    }
}
