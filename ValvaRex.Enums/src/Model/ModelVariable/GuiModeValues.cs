/*
 * Declares three display modes, serialized as HIDDEN, READ_ONLY and EDITABLE.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "GuiModeValues")]
    [ValvaRexEnum]
    public enum GuiModeValues
    {
        /// <summary>
        /// Hidden is 0, so a GuiModeValues field left unset means Hidden rather than Editable.
        /// </summary>
        [XmlEnum(Name = "HIDDEN")]
        [EnumMember(Value = "HIDDEN")]
        [ValvaRexValue("HIDDEN")]
        Hidden,
        [XmlEnum(Name = "READ_ONLY")]
        [EnumMember(Value = "READ_ONLY")]
        [ValvaRexValue("READ_ONLY")]
        ReadOnly,
        [XmlEnum(Name = "EDITABLE")]
        [EnumMember(Value = "EDITABLE")]
        [ValvaRexValue("EDITABLE")]
        Editable
    }
}
