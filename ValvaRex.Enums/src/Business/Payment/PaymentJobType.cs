/*
 * Names the fifteen payment job kinds by short upper-case codes, each member named as its code,
 * with the same code in the DataContract, XML and ValvaRexValue attributes. Newtonsoft writes it
 * as a string. Implicit integers from 0 to 14 follow declaration order, so only members appended
 * at the end leave the existing integers unchanged.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Payment
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "PaymentJobType")]
    public enum PaymentJobType
    {
        [EnumMember(Value = "RENEWMOV"), XmlEnum("RENEWMOV"), ValvaRexValue("RENEWMOV")]
        RENEWMOV,
        [EnumMember(Value = "RENEWSRV"), XmlEnum("RENEWSRV"), ValvaRexValue("RENEWSRV")]
        RENEWSRV,
        [EnumMember(Value = "FEEDINVOICE"), XmlEnum("FEEDINVOICE"), ValvaRexValue("FEEDINVOICE")]
        FEEDINVOICE,
        [EnumMember(Value = "PAYONLINE"), XmlEnum("PAYONLINE"), ValvaRexValue("PAYONLINE")]
        PAYONLINE,
        [EnumMember(Value = "PAYMANUAL"), XmlEnum("PAYMANUAL"), ValvaRexValue("PAYMANUAL")]
        PAYMANUAL,
        [EnumMember(Value = "CREATEINV"), XmlEnum("CREATEINV"), ValvaRexValue("CREATEINV")]
        CREATEINV,
        [EnumMember(Value = "SENDINV"), XmlEnum("SENDINV"), ValvaRexValue("SENDINV")]
        SENDINV,
        [EnumMember(Value = "CHKPAYMENT"), XmlEnum("CHKPAYMENT"), ValvaRexValue("CHKPAYMENT")]
        CHKPAYMENT,
        /// <summary>
        /// The codes run from seven to twelve characters; CHKFSTPAYMNT, CASHONLINVOI and
        /// DISABLEUSERS are the longest.
        /// </summary>
        [EnumMember(Value = "CHKFSTPAYMNT"), XmlEnum("CHKFSTPAYMNT"), ValvaRexValue("CHKFSTPAYMNT")]
        CHKFSTPAYMNT,
        [EnumMember(Value = "EXCHANGE"), XmlEnum("EXCHANGE"), ValvaRexValue("EXCHANGE")]
        EXCHANGE,
        [EnumMember(Value = "STOREDATA"), XmlEnum("STOREDATA"), ValvaRexValue("STOREDATA")]
        STOREDATA,
        [EnumMember(Value = "CASHONLINVOI"), XmlEnum("CASHONLINVOI"), ValvaRexValue("CASHONLINVOI")]
        CASHONLINVOI,
        [EnumMember(Value = "DISABLEUSERS"), XmlEnum("DISABLEUSERS"), ValvaRexValue("DISABLEUSERS")]
        DISABLEUSERS,
        /// <summary>
        /// Same text as InvoiceStatusType.PARTNER, but a separate type with a different integer, 13
        /// here and 10 there.
        /// </summary>
        [EnumMember(Value = "PARTNER"), XmlEnum("PARTNER"), ValvaRexValue("PARTNER")]
        PARTNER,
        [EnumMember(Value = "PAYPARTNER"), XmlEnum("PAYPARTNER"), ValvaRexValue("PAYPARTNER")]
        PAYPARTNER
    }
}
