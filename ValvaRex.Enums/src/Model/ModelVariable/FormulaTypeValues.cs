/*
 * Declares the two formula languages, serialized as SQL and JS. The member Javascript is written
 * as the short JS, and Sql, being 0, is the default.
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
    [DataContract(Name = "FormulaTypeValues")]
    [ValvaRexEnum]
    public enum FormulaTypeValues
    {
        [XmlEnum(Name = "SQL")]
        [EnumMember(Value = "SQL")]
        [ValvaRexValue("SQL")]
        Sql,
        [XmlEnum(Name = "JS")]
        [EnumMember(Value = "JS")]
        [ValvaRexValue("JS")]
        Javascript
    }
}
