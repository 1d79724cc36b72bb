/*
 * Lists three payment wallet kinds, FIRSTDAY, HALFMONTH and LASTDAY, each written as its own name
 * in the DataContract, XML and ValvaRexValue forms, with implicit integers 0 to 2 in that order.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.Payment;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Payment
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "PaymentWalletType")]
    public enum PaymentWalletType
    {
        [EnumMember(Value = "FIRSTDAY"), XmlEnum("FIRSTDAY"), ValvaRexValue("FIRSTDAY")]
        FIRSTDAY,
        [EnumMember(Value = "HALFMONTH"), XmlEnum("HALFMONTH"), ValvaRexValue("HALFMONTH")]
        HALFMONTH,
        [EnumMember(Value = "LASTDAY"), XmlEnum("LASTDAY"), ValvaRexValue("LASTDAY")]
        LASTDAY
    }
}
