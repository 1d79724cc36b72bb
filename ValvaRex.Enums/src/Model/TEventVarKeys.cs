/*
 * Maps each member to an upper-case wire string, set identically in ValvaRexValue, EnumMember and
 * XmlEnum so that Newtonsoft JSON, data-contract and XML serialization agree. Most wire strings
 * differ from the C# names: ProductQty is written as QTY and read back from it.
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
    [DataContract(Name = "TEventVarKeys")]
    public enum TEventVarKeys
    {
        [ValvaRexValue("ENTITY")]
        [EnumMember(Value = "ENTITY")]
        [XmlEnum("ENTITY")]
        Entity,
        [ValvaRexValue("PRODUCT")]
        [EnumMember(Value = "PRODUCT")]
        [XmlEnum("PRODUCT")]
        Product,
        [ValvaRexValue("QTY")]
        [EnumMember(Value = "QTY")]
        [XmlEnum("QTY")]
        ProductQty,
        [ValvaRexValue("UM")]
        [EnumMember(Value = "UM")]
        [XmlEnum("UM")]
        ProductUm,
        [ValvaRexValue("BARCODE")]
        [EnumMember(Value = "BARCODE")]
        [XmlEnum("BARCODE")]
        ProductBarcode,
        [ValvaRexValue("DESCRIPTION")]
        [EnumMember(Value = "DESCRIPTION")]
        [XmlEnum("DESCRIPTION")]
        ProductDescription,
        [ValvaRexValue("VALUE")]
        [EnumMember(Value = "VALUE")]
        [XmlEnum("VALUE")]
        Value,
        /// <summary>
        /// Renaming a C# member leaves its wire string unchanged. Since DataContract marks the
        /// enum, a new member without EnumMember could not be handled by the data-contract
        /// serializer.
        /// </summary>
        [ValvaRexValue("CODE")]
        [EnumMember(Value = "CODE")]
        [XmlEnum("CODE")]
        ProductCode
    }
}
