/*
 * Chooses how the PdaCenter handles the GPS locator, with three modes. Each is stored as one
 * upper-case string for JSON, data contract and XML.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa alle modalità di gestione del localizzatore gps lato PdaCenter.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "PdaGpsMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PdaGpsMode
    {
        #region Enum Values

        /// <summary>
        /// WorkflowMode, at 0, is the default of an unset field.
        /// </summary>
        [EnumMember(Value = "WORKFLOW_MODE")]
        [XmlEnum("WORKFLOW_MODE")]
        [ValvaRexValue("WORKFLOW_MODE")]
        WorkflowMode = 0,

        /// <summary>
        /// The text CONTROLL_MODE, double L included, is what stored settings hold, and it must be
        /// matched exactly.
        /// </summary>
        [EnumMember(Value = "CONTROLL_MODE")]
        [XmlEnum("CONTROLL_MODE")]
        [ValvaRexValue("CONTROLL_MODE")]
        ControllMode = 1,

        [EnumMember(Value = "CENTER_MODE")]
        [XmlEnum("CENTER_MODE")]
        [ValvaRexValue("CENTER_MODE")]
        CenterMode = 2

        #endregion Enum Values
    }
}
