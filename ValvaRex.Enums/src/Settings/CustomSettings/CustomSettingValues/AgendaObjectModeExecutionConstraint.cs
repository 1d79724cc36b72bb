/*
 * Holds the constraint on executing tasks on agenda items: none, ascending or descending. Each
 * value is persisted as one upper-case string across JSON, data contract and XML.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa ai vincoli di esecuzione dei task sugli elementi di agenda.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "AgendaObjectModeExecutionConstraint")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgendaObjectModeExecutionConstraint
    {
        #region Enum Values
        /// <summary>
        /// Default 0 means an unset constraint is no constraint.
        /// </summary>
        [EnumMember(Value = "NO_CONSTRAINT")]
        [XmlEnum("NO_CONSTRAINT")]
        [ValvaRexValue("NO_CONSTRAINT")]
        NoConstraint = 0,
        /// <summary>
        /// Ascending and descending constraints are 1 and 2, which does not line up with
        /// AgendaEventsOrder, where descending is 1.
        /// </summary>
        [EnumMember(Value = "ASCENDING_CONSTRAINT")]
        [XmlEnum("ASCENDING_CONSTRAINT")]
        [ValvaRexValue("ASCENDING_CONSTRAINT")]
        AscendingConstraint = 1,
        [EnumMember(Value = "DESCENDING_CONSTRAINT")]
        [XmlEnum("DESCENDING_CONSTRAINT")]
        [ValvaRexValue("DESCENDING_CONSTRAINT")]
        DescendingConstraint = 2,
        #endregion Enum Values
    }
}
