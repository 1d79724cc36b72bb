/*
 * Defines the stored choice between ascending and descending event order for the agenda. Each
 * member is written as the same upper-case text in JSON, data contract and XML.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alle modalità di ordinamento degli eventi nella pagina di agenda.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "AgendaEventsOrder")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgendaEventsOrder
    {
        #region Enum Values
        /// <summary>
        /// Numbers are explicit, so stored integers survive reordering; value 0 is also
        /// default(AgendaEventsOrder), so an unset field reads as ascending.
        /// </summary>
        [EnumMember(Value = "ASCENDING_ORDER")]
        [XmlEnum("ASCENDING_ORDER")]
        [ValvaRexValue("ASCENDING_ORDER")]
        AscendingOrder = 0,
        [EnumMember(Value = "DESCENDING_ORDER")]
        [XmlEnum("DESCENDING_ORDER")]
        [ValvaRexValue("DESCENDING_ORDER")]
        DescendingOrder = 1,
        #endregion Enum Values
    }
}
