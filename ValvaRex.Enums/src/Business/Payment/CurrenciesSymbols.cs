using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business.Payment;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.Payment
{
    /// <summary>
    /// Each text form is a three-letter ISO 4217 code equal to the member name.
    /// </summary>
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "CurrenciesSymbols")]
    public enum CurrenciesSymbols
    {
        /// <summary>
        /// Members are in alphabetical order of code; their numbers shift if one is inserted, so
        /// store the text form, not the number.
        /// </summary>
        [EnumMember(Value = "AUD"), XmlEnum("AUD"), ValvaRexValue("AUD")]
        AUD, // Australian Dollar
        [EnumMember(Value = "BGN"), XmlEnum("BGN"), ValvaRexValue("BGN")]
        BGN, // Bulgarian Lev
        [EnumMember(Value = "BRL"), XmlEnum("BRL"), ValvaRexValue("BRL")]
        BRL, // Brazilian Real
        [EnumMember(Value = "CAD"), XmlEnum("CAD"), ValvaRexValue("CAD")]
        CAD, // Canadian Dollar
        [EnumMember(Value = "CHF"), XmlEnum("CHF"), ValvaRexValue("CHF")]
        CHF, // Swiss Franc
        [EnumMember(Value = "CNY"), XmlEnum("CNY"), ValvaRexValue("CNY")]
        CNY, // Chinese Yuan Renminbi
        [EnumMember(Value = "CZK"), XmlEnum("CZK"), ValvaRexValue("CZK")]
        CZK, // Czech Republic Koruna
        [EnumMember(Value = "DKK"), XmlEnum("DKK"), ValvaRexValue("DKK")]
        DKK, // Danish Krone
        [EnumMember(Value = "EUR"), XmlEnum("EUR"), ValvaRexValue("EUR")]
        EUR, // Euro
        [EnumMember(Value = "GBP"), XmlEnum("GBP"), ValvaRexValue("GBP")]
        GBP, // British Pound Sterling
        [EnumMember(Value = "HKD"), XmlEnum("HKD"), ValvaRexValue("HKD")]
        HKD, // Hong Kong Dollar
        /// <summary>
        /// HRK stays in the list so values already exchanged with it can still be read.
        /// </summary>
        [EnumMember(Value = "HRK"), XmlEnum("HRK"), ValvaRexValue("HRK")]
        HRK, // Croatian Kuna
        [EnumMember(Value = "HUF"), XmlEnum("HUF"), ValvaRexValue("HUF")]
        HUF, // Hungarian Forint
        [EnumMember(Value = "IDR"), XmlEnum("IDR"), ValvaRexValue("IDR")]
        IDR, // Indonesian Rupiah
        [EnumMember(Value = "ILS"), XmlEnum("ILS"), ValvaRexValue("ILS")]
        ILS, // Israeli New Sheqel
        [EnumMember(Value = "INR"), XmlEnum("INR"), ValvaRexValue("INR")]
        INR, // Indian Rupee
        [EnumMember(Value = "JPY"), XmlEnum("JPY"), ValvaRexValue("JPY")]
        JPY, // Japanese Yen
        [EnumMember(Value = "KRW"), XmlEnum("KRW"), ValvaRexValue("KRW")]
        KRW, // South Korean Won
        [EnumMember(Value = "MXN"), XmlEnum("MXN"), ValvaRexValue("MXN")]
        MXN, // Mexican Peso
        [EnumMember(Value = "MYR"), XmlEnum("MYR"), ValvaRexValue("MYR")]
        MYR, // Malaysian Ringgit
        [EnumMember(Value = "NOK"), XmlEnum("NOK"), ValvaRexValue("NOK")]
        NOK, // Norwegian Krone
        [EnumMember(Value = "NZD"), XmlEnum("NZD"), ValvaRexValue("NZD")]
        NZD, // New Zealand Dollar
        [EnumMember(Value = "PHP"), XmlEnum("PHP"), ValvaRexValue("PHP")]
        PHP, // Philippine Peso
        [EnumMember(Value = "PLN"), XmlEnum("PLN"), ValvaRexValue("PLN")]
        PLN, // Polish Zloty
        [EnumMember(Value = "RON"), XmlEnum("RON"), ValvaRexValue("RON")]
        RON, // Romanian New Lei
        [EnumMember(Value = "RUB"), XmlEnum("RUB"), ValvaRexValue("RUB")]
        RUB, // Russian Ruble
        [EnumMember(Value = "SEK"), XmlEnum("SEK"), ValvaRexValue("SEK")]
        SEK, // Swedish Krona
        [EnumMember(Value = "SGD"), XmlEnum("SGD"), ValvaRexValue("SGD")]
        SGD, // Singapore Dollar
        [EnumMember(Value = "THB"), XmlEnum("THB"), ValvaRexValue("THB")]
        THB, // Thai Baht
        [EnumMember(Value = "TRY"), XmlEnum("TRY"), ValvaRexValue("TRY")]
        TRY, // Turkish Lira
        [EnumMember(Value = "USD"), XmlEnum("USD"), ValvaRexValue("USD")]
        USD, // US Dollar
        /// <summary>
        /// Last member; a new currency added at the end keeps the numbers of the others unchanged.
        /// </summary>
        [EnumMember(Value = "ZAR"), XmlEnum("ZAR"), ValvaRexValue("ZAR")]
        ZAR // South African Rand
    }
}
