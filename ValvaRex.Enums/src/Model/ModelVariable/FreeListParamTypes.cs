/*
 * Declares a one-member parameter enum, FreeList, serialized as FREE_LIST under JSON, XML and the
 * custom value attribute; as the only member, it is also the default value.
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
    [DataContract(Name = "FreeListParamTypes")]
    [ValvaRexEnum]
    public enum FreeListParamTypes
    {
        [XmlEnum(Name = "FREE_LIST")]
        [EnumMember(Value = "FREE_LIST")]
        [ValvaRexValue("FREE_LIST")]
        FreeList
    }
}
