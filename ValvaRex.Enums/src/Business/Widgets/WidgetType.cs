/*
 * Names the four widget kinds, each serialized as its own upper-case member name by DataContract,
 * XmlSerializer and Json.NET.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Widgets
{
    [DataContract(Name = "WidgetType")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum WidgetType
    {
        /// <summary>
        /// With no explicit numbers, WELCOME is 0 and PRODUCTS is 3, so the integer follows
        /// declaration order.
        /// </summary>
        [EnumMember(Value = "WELCOME")]
        [XmlEnum("WELCOME")]
        [ValvaRexValue("WELCOME")]
        WELCOME,
        [EnumMember(Value = "MODELS")]
        [XmlEnum("MODELS")]
        [ValvaRexValue("MODELS")]
        MODELS,
        [EnumMember(Value = "CUSTOMERS")]
        [XmlEnum("CUSTOMERS")]
        [ValvaRexValue("CUSTOMERS")]
        CUSTOMERS,
        [EnumMember(Value = "PRODUCTS")]
        [XmlEnum("PRODUCTS")]
        [ValvaRexValue("PRODUCTS")]
        PRODUCTS
    }
}
