/*
 * Lists the twelve invoice statuses, each member named exactly as its text, so the DataContract,
 * XML and ValvaRexValue forms all use the member name itself. Newtonsoft writes the value as a
 * string. Underlying integers run from 0 to 11 in declaration order, so exchanged text stays
 * stable under reordering while the integers do not.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.Invoice;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Invoice
{
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "InvoiceStatusType")]
    public enum InvoiceStatusType
    {
        [EnumMember(Value = "CART"), XmlEnum("CART"), ValvaRexValue("CART")]
        CART,
        [EnumMember(Value = "DRAFT"), XmlEnum("DRAFT"), ValvaRexValue("DRAFT")]
        DRAFT,
        [EnumMember(Value = "ONLINE_PAY"), XmlEnum("ONLINE_PAY"), ValvaRexValue("ONLINE_PAY")]
        ONLINE_PAY,
        [EnumMember(Value = "ERR_PAY"), XmlEnum("ERR_PAY"), ValvaRexValue("ERR_PAY")]
        ERR_PAY,
        [EnumMember(Value = "ERR_FATAL"), XmlEnum("ERR_FATAL"), ValvaRexValue("ERR_FATAL")]
        ERR_FATAL,
        [EnumMember(Value = "MANUAL_PAY"), XmlEnum("MANUAL_PAY"), ValvaRexValue("MANUAL_PAY")]
        MANUAL_PAY,
        [EnumMember(Value = "PDF"), XmlEnum("PDF"), ValvaRexValue("PDF")]
        PDF,
        [EnumMember(Value = "ERR_PDF"), XmlEnum("ERR_PDF"), ValvaRexValue("ERR_PDF")]
        ERR_PDF,
        [EnumMember(Value = "SENT"), XmlEnum("SENT"), ValvaRexValue("SENT")]
        SENT,
        [EnumMember(Value = "CASHED"), XmlEnum("CASHED"), ValvaRexValue("CASHED")]
        CASHED,
        /// <summary>
        /// PARTNER is also a PaymentJobType text, where its integer is 13 rather than 10, so a
        /// reader must be given the right enum type to parse it.
        /// </summary>
        [EnumMember(Value = "PARTNER"), XmlEnum("PARTNER"), ValvaRexValue("PARTNER")]
        PARTNER,
        [EnumMember(Value = "ONLINE_ACTION_REQUESTED"), XmlEnum("ONLINE_ACTION_REQUESTED"), ValvaRexValue("ONLINE_ACTION_REQUESTED")]
        ONLINE_ACTION_REQUESTED
    }
}
