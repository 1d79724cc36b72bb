/*
 * Declares the two results of a barcode scan, serialized as the exact strings OK and ERROR; OK is
 * 0, so an unassigned field of this type reads as OK.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Formula.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "OnBarcodeScanStatus")]
    [ValvaRexEnum]
    public enum OnBarcodeScanStatus
    {
        [XmlEnum(Name = "OK")]
        [EnumMember(Value = "OK")]
        [ValvaRexValue("OK")]
        OK,
        [XmlEnum(Name = "ERROR")]
        [EnumMember(Value = "ERROR")]
        [ValvaRexValue("ERROR")]
        ERROR
    }
}
