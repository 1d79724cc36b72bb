/*
 * Declares two association kinds, Row and Page, each serialized as its upper-case code.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Types
{
    /// <summary>
    /// The codes are literals with no constants class, so each member's three attribute strings
    /// must be edited together.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "ModelDashboardAssociationTypes")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ModelDashboardAssociationTypes
    {
        [EnumMember(Value = "ROW")]
        [XmlEnum("ROW")]
        [ValvaRexValue("ROW")]
        Row,

        [EnumMember(Value = "PAGE")]
        [XmlEnum("PAGE")]
        [ValvaRexValue("PAGE")]
        Page,
    }
}
