/*
 * Lists checkout session error codes, each tied to a digit string for the DataContract, XML and
 * ValvaRexValue forms.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.InstanceEditor;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.InstanceEditor
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "CheckoutSessionErrorCodes")]
    public enum CheckoutSessionErrorCodes
    {
        /// <summary>
        /// No explicit integers are set, so reordering members changes the numeric values but
        /// leaves the texts 0, 1 and 2 unchanged.
        /// </summary>
        [EnumMember(Value = "0"), XmlEnum("0"), ValvaRexValue("0")]
        SessionAlreadyOpen,
        [EnumMember(Value = "1"), XmlEnum("1"), ValvaRexValue("1")]
        NoOpenSessionFound,
        [EnumMember(Value = "2"), XmlEnum("2"), ValvaRexValue("2")]
        SpecifiedSessionIsNotOpen
    }
}
