using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.Payment;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Payment
{
    /// <summary>
    /// The type name differs from the file name; the DataContract name follows the type.
    /// </summary>
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "PaymentChangingLevelStatus")]
    public enum PaymentChangingLevelStatus
    {
        /// <summary>
        /// Compares this month's level with the previous month; NEW has no previous month to
        /// compare.
        /// </summary>
        [EnumMember(Value = "NEW"), XmlEnum("NEW"), ValvaRexValue("NEW")]
        NEW, // new customer
        [EnumMember(Value = "RAISE"), XmlEnum("RAISE"), ValvaRexValue("RAISE")]
        RAISE, // previous month level is lower
        [EnumMember(Value = "FALL"), XmlEnum("FALL"), ValvaRexValue("FALL")]
        FALL, // previous month level is higher
        [EnumMember(Value = "SAME"), XmlEnum("SAME"), ValvaRexValue("SAME")]
        SAME // same as previous month
    }
}
