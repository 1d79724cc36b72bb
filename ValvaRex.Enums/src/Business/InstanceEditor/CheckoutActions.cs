/*
 * Maps each checkout action to a digit string used by the DataContract, XML and ValvaRexValue
 * attributes, and Newtonsoft writes it as a string rather than a number.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.InstanceEditor;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.InstanceEditor
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "CheckoutActions")]
    public enum CheckoutActions
    {
        /// <summary>
        /// The text matches the implicit integer only by position: inserting a member above Updated
        /// would make its integer 2 while its text stays 1.
        /// </summary>
        [EnumMember(Value = "0"), XmlEnum("0"), ValvaRexValue("0")]
        Created,
        [EnumMember(Value = "1"), XmlEnum("1"), ValvaRexValue("1")]
        Updated,
        [EnumMember(Value = "2"), XmlEnum("2"), ValvaRexValue("2")]
        Deleted
    }
}
