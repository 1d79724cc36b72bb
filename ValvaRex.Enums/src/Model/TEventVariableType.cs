/*
 * Pairs each member with a wire string equal to its own name, repeated in ValvaRexValue,
 * EnumMember and XmlEnum. JSON written through StringEnumConverter, data-contract output and
 * XmlSerializer output therefore all carry the same text, such as CATEGORY_RADIO.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TEventVariableType")]
    public enum TEventVariableType
    {
        [ValvaRexValue("SN")]
        [EnumMember(Value = "SN")]
        [XmlEnum("SN")]
        SN,
        [ValvaRexValue("CUSTOMER")]
        [EnumMember(Value = "CUSTOMER")]
        [XmlEnum("CUSTOMER")]
        CUSTOMER,
        [ValvaRexValue("PRODUCT")]
        [EnumMember(Value = "PRODUCT")]
        [XmlEnum("PRODUCT")]
        PRODUCT,
        [ValvaRexValue("TXT")]
        [EnumMember(Value = "TXT")]
        [XmlEnum("TXT")]
        TXT,
        [ValvaRexValue("DDL")]
        [EnumMember(Value = "DDL")]
        [XmlEnum("DDL")]
        DDL,
        [ValvaRexValue("RADIO")]
        [EnumMember(Value = "RADIO")]
        [XmlEnum("RADIO")]
        RADIO,
        [ValvaRexValue("CATEGORY_LIST")]
        [EnumMember(Value = "CATEGORY_LIST")]
        [XmlEnum("CATEGORY_LIST")]
        CATEGORY_LIST,
        [ValvaRexValue("CATEGORY_RADIO")]
        [EnumMember(Value = "CATEGORY_RADIO")]
        [XmlEnum("CATEGORY_RADIO")]
        CATEGORY_RADIO,
        /// <summary>
        /// Because the enum is marked DataContract, a member added below LABEL must carry
        /// EnumMember to work with the data-contract serializer. It also needs matching
        /// ValvaRexValue and XmlEnum strings to keep the other formats in step.
        /// </summary>
        [ValvaRexValue("LABEL")]
        [EnumMember(Value = "LABEL")]
        [XmlEnum("LABEL")]
        LABEL,
    }
}
