using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Enums
{
    /// <summary>
    /// Menu codes are written as fixed text. JSON uses EnumMember, XML uses XmlEnum, and
    /// ValvaRexValue carries the same text, so these three must stay equal.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "Menu")]
    [ValvaRexEnum]
    public enum Menu
    {
        /// <summary>
        /// The text code, not the member name, is what is serialized. Changing it breaks reading of
        /// values already stored under "AGENDA".
        /// </summary>
        [XmlEnum(Name = "AGENDA")]
        [EnumMember(Value = "AGENDA")]
        [ValvaRexValue("AGENDA")]
        AGENDA,
        [XmlEnum(Name = "MODEL_LIST")]
        [EnumMember(Value = "MODEL_LIST")]
        [ValvaRexValue("MODEL_LIST")]
        MODEL_LIST
    }
}
