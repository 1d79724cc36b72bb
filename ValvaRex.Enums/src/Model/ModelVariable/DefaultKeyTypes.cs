/*
 * Declares a one-member key enum, Value, serialized as VALUE; the same text appears in
 * CategoriesKeyTypes, GpsKeyTypes and ImageKeyTypes.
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
    [DataContract(Name = "DefaultKeyTypes")]
    [ValvaRexEnum]
    public enum DefaultKeyTypes
    {
        [XmlEnum(Name = "VALUE")]
        [EnumMember(Value = "VALUE")]
        [ValvaRexValue("VALUE")]
        Value
    }
}
