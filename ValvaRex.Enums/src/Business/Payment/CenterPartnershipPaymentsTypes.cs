/*
 * Gives the two partnership payment states the texts LOCKED and UNLOCKED, shared by DataContract,
 * XML and ValvaRexValue; the member names are Pascal case while the text stays upper case.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.Payment;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Payment
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "CenterPartnershipPaymentsTypes")]
    public enum CenterPartnershipPaymentsTypes
    {
        [EnumMember(Value = "LOCKED"), XmlEnum("LOCKED"), ValvaRexValue("LOCKED")]
        Locked,
        [EnumMember(Value = "UNLOCKED"), XmlEnum("UNLOCKED"), ValvaRexValue("UNLOCKED")]
        Unlocked
    }
}
