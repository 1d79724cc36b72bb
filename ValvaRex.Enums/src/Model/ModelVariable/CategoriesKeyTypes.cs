/*
 * Names the three keys of a category variable, written as VALUE, DSC and CLASSIFICATION in JSON,
 * XML and the custom value attribute.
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
    [DataContract(Name = "CategoriesKeyTypes")]
    [ValvaRexEnum]
    public enum CategoriesKeyTypes
    {
        [XmlEnum(Name = "VALUE")]
        [EnumMember(Value = "VALUE")]
        [ValvaRexValue("VALUE")]
        Value,
        /// <summary>
        /// The text for Description is the shorter DSC, not the member name, so raw strings must
        /// use DSC.
        /// </summary>
        [XmlEnum(Name = "DSC")]
        [EnumMember(Value = "DSC")]
        [ValvaRexValue("DSC")]
        Description,
        [XmlEnum(Name = "CLASSIFICATION")]
        [EnumMember(Value = "CLASSIFICATION")]
        [ValvaRexValue("CLASSIFICATION")]
        Classification
    }
}
