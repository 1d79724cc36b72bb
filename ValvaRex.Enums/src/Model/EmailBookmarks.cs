/*
 * Defines the email template placeholders as an enum and a matching set of string constants, so
 * code can name a placeholder by member while JSON, DataContract and XML carry the braced token
 * text. Each enum member takes its token from three attributes. The ValvaRexValue argument of each
 * member refers to the constant of the same name in EmailBookmarksConstants. That constants class
 * holds only const fields because attribute arguments must be compile-time constants, which is
 * what lets the enum refer to them. Both types list the same 78 placeholders in the same order,
 * with one constant per member.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// Each placeholder carries its braced token three times: for DataContract, for XmlSerializer
    /// and for ValvaRexValue. All three must stay identical to the matching EmailBookmarksConstants
    /// entry, or JSON, XML and template text will disagree about the same member.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "EmailBookmarks")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EmailBookmarks
    {
        /// <summary>
        /// The first member takes the implicit integer 0 and each later one the next number, ending
        /// with ExportErrorList at 77. StringEnumConverter writes the EnumMember text, so this
        /// member appears in JSON as "{WEBSITEURL}" with its braces, not as 0 or "WEBSITEURL".
        /// Inserting a member anywhere but the end shifts the integer of every member after it.
        /// That matters wherever the integer rather than the token is stored or compared.
        /// </summary>
        [EnumMember(Value = "{WEBSITEURL}")]
        [XmlEnum("{WEBSITEURL}")]
        [ValvaRexValue(EmailBookmarksConstants.WEBSITEURL)]
        WEBSITEURL,

        /// <summary>
        /// The underscore is part of the token, so "{APP_NAME}" has to appear with it; the same
        /// holds for every underscored token below.
        /// </summary>
        [EnumMember(Value = "{APP_NAME}")]
        [XmlEnum("{APP_NAME}")]
        [ValvaRexValue(EmailBookmarksConstants.APP_NAME)]
        APP_NAME,

        [EnumMember(Value = "{LINK}")]
        [XmlEnum("{LINK}")]
        [ValvaRexValue(EmailBookmarksConstants.LINK)]
        LINK,

        [EnumMember(Value = "{TITLE}")]
        [XmlEnum("{TITLE}")]
        [ValvaRexValue(EmailBookmarksConstants.TITLE)]
        TITLE,

        [EnumMember(Value = "{CUSTOMER}")]
        [XmlEnum("{CUSTOMER}")]
        [ValvaRexValue(EmailBookmarksConstants.CUSTOMER)]
        CUSTOMER,

        /// <summary>
        /// This token and the later Date member's "{Date}" differ only in letter case, and C# and
        /// an ordinal comparison keep them apart by case. Any lookup or replacement that ignores
        /// case could not tell the two placeholders apart.
        /// </summary>
        [EnumMember(Value = "{DATE}")]
        [XmlEnum("{DATE}")]
        [ValvaRexValue(EmailBookmarksConstants.DATE)]
        DATE,

        [EnumMember(Value = "{CENTERDESCRIPTION}")]
        [XmlEnum("{CENTERDESCRIPTION}")]
        [ValvaRexValue(EmailBookmarksConstants.CENTERDESCRIPTION)]
        CENTERDESCRIPTION,

        [EnumMember(Value = "{ROLEDESCRIPTION}")]
        [XmlEnum("{ROLEDESCRIPTION}")]
        [ValvaRexValue(EmailBookmarksConstants.ROLEDESCRIPTION)]
        ROLEDESCRIPTION,

        [EnumMember(Value = "{INFORMATION}")]
        [XmlEnum("{INFORMATION}")]
        [ValvaRexValue(EmailBookmarksConstants.INFORMATION)]
        INFORMATION,

        /// <summary>
        /// The closing brace keeps this token from matching inside "{EXPIREDATEMONTH}" or
        /// "{EXPIREDATEDAY}": after EXPIREDATE those have M or D where this one has "}". A plain
        /// substring search for "{EXPIREDATE}" therefore never hits the longer tokens.
        /// </summary>
        [EnumMember(Value = "{EXPIREDATE}")]
        [XmlEnum("{EXPIREDATE}")]
        [ValvaRexValue(EmailBookmarksConstants.EXPIREDATE)]
        EXPIREDATE,

        [EnumMember(Value = "{EXPIREDATEMONTH}")]
        [XmlEnum("{EXPIREDATEMONTH}")]
        [ValvaRexValue(EmailBookmarksConstants.EXPIREDATEMONTH)]
        EXPIREDATEMONTH,

        [EnumMember(Value = "{EXPIREDATEDAY}")]
        [XmlEnum("{EXPIREDATEDAY}")]
        [ValvaRexValue(EmailBookmarksConstants.EXPIREDATEDAY)]
        EXPIREDATEDAY,

        [EnumMember(Value = "{DAYSLEFT}")]
        [XmlEnum("{DAYSLEFT}")]
        [ValvaRexValue(EmailBookmarksConstants.DAYSLEFT)]
        DAYSLEFT,

        [EnumMember(Value = "{PERIOD}")]
        [XmlEnum("{PERIOD}")]
        [ValvaRexValue(EmailBookmarksConstants.PERIOD)]
        PERIOD,

        /// <summary>
        /// From BusinessName on, most names and tokens switch to mixed case, and each token still
        /// copies its member name letter for letter inside braces.
        /// </summary>
        [EnumMember(Value = "{BusinessName}")]
        [XmlEnum("{BusinessName}")]
        [ValvaRexValue(EmailBookmarksConstants.BusinessName)]
        BusinessName,

        [EnumMember(Value = "{Address}")]
        [XmlEnum("{Address}")]
        [ValvaRexValue(EmailBookmarksConstants.Address)]
        Address,

        [EnumMember(Value = "{City}")]
        [XmlEnum("{City}")]
        [ValvaRexValue(EmailBookmarksConstants.City)]
        City,

        [EnumMember(Value = "{VatTaxNumber}")]
        [XmlEnum("{VatTaxNumber}")]
        [ValvaRexValue(EmailBookmarksConstants.VatTaxNumber)]
        VatTaxNumber,

        [EnumMember(Value = "{SubordinateCenter}")]
        [XmlEnum("{SubordinateCenter}")]
        [ValvaRexValue(EmailBookmarksConstants.SubordinateCenter)]
        SubordinateCenter,

        /// <summary>
        /// This member is integer 19, while DATE is 5. The two members can exist side by side only
        /// because C# identifiers are case sensitive, and renaming either to the other's casing
        /// would not compile.
        /// </summary>
        [EnumMember(Value = "{Date}")]
        [XmlEnum("{Date}")]
        [ValvaRexValue(EmailBookmarksConstants.Date)]
        Date,

        [EnumMember(Value = "{InvoiceNr}")]
        [XmlEnum("{InvoiceNr}")]
        [ValvaRexValue(EmailBookmarksConstants.InvoiceNr)]
        InvoiceNr,

        [EnumMember(Value = "{InvoicePaymentTerms}")]
        [XmlEnum("{InvoicePaymentTerms}")]
        [ValvaRexValue(EmailBookmarksConstants.InvoicePaymentTerms)]
        InvoicePaymentTerms,

        /// <summary>
        /// The member, the constant and the token all keep the lowercase spelling, so a
        /// case-sensitive match needs "{currency}" written exactly that way.
        /// </summary>
        [EnumMember(Value = "{currency}")]
        [XmlEnum("{currency}")]
        [ValvaRexValue(EmailBookmarksConstants.currency)]
        currency,

        [EnumMember(Value = "{TotInvoice}")]
        [XmlEnum("{TotInvoice}")]
        [ValvaRexValue(EmailBookmarksConstants.TotInvoice)]
        TotInvoice,

        [EnumMember(Value = "{SubTot}")]
        [XmlEnum("{SubTot}")]
        [ValvaRexValue(EmailBookmarksConstants.SubTot)]
        SubTot,

        [EnumMember(Value = "{VatAmount}")]
        [XmlEnum("{VatAmount}")]
        [ValvaRexValue(EmailBookmarksConstants.VatAmount)]
        VatAmount,

        [EnumMember(Value = "{VatRate}")]
        [XmlEnum("{VatRate}")]
        [ValvaRexValue(EmailBookmarksConstants.VatRate)]
        VatRate,

        /// <summary>
        /// OPERATORS, SERVICES and COUPONS (27 to 29) each have a _ROWS counterpart at 30 to 32, in
        /// reverse order. The tokens do not overlap: "{OPERATORS}" has "}" right after the S where
        /// "{OPERATORS_ROWS}" has "_", so neither is a substring of the other.
        /// </summary>
        [EnumMember(Value = "{OPERATORS}")]
        [XmlEnum("{OPERATORS}")]
        [ValvaRexValue(EmailBookmarksConstants.OPERATORS)]
        OPERATORS,

        [EnumMember(Value = "{SERVICES}")]
        [XmlEnum("{SERVICES}")]
        [ValvaRexValue(EmailBookmarksConstants.SERVICES)]
        SERVICES,

        [EnumMember(Value = "{COUPONS}")]
        [XmlEnum("{COUPONS}")]
        [ValvaRexValue(EmailBookmarksConstants.COUPONS)]
        COUPONS,

        [EnumMember(Value = "{COUPONS_ROWS}")]
        [XmlEnum("{COUPONS_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.COUPONS_ROWS)]
        COUPONS_ROWS,

        [EnumMember(Value = "{SERVICES_ROWS}")]
        [XmlEnum("{SERVICES_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.SERVICES_ROWS)]
        SERVICES_ROWS,

        [EnumMember(Value = "{OPERATORS_ROWS}")]
        [XmlEnum("{OPERATORS_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.OPERATORS_ROWS)]
        OPERATORS_ROWS,

        /// <summary>
        /// The Op_ members run from integer 33 to 38, and the Cp_ members follow at 39 and 40.
        /// Their tokens keep the mixed case of the member names.
        /// </summary>
        [EnumMember(Value = "{Op_Code}")]
        [XmlEnum("{Op_Code}")]
        [ValvaRexValue(EmailBookmarksConstants.Op_Code)]
        Op_Code,

        [EnumMember(Value = "{Op_Desc}")]
        [XmlEnum("{Op_Desc}")]
        [ValvaRexValue(EmailBookmarksConstants.Op_Desc)]
        Op_Desc,

        [EnumMember(Value = "{Op_From}")]
        [XmlEnum("{Op_From}")]
        [ValvaRexValue(EmailBookmarksConstants.Op_From)]
        Op_From,

        [EnumMember(Value = "{Op_To}")]
        [XmlEnum("{Op_To}")]
        [ValvaRexValue(EmailBookmarksConstants.Op_To)]
        Op_To,

        [EnumMember(Value = "{Op_Amount}")]
        [XmlEnum("{Op_Amount}")]
        [ValvaRexValue(EmailBookmarksConstants.Op_Amount)]
        Op_Amount,

        [EnumMember(Value = "{Op_Vat}")]
        [XmlEnum("{Op_Vat}")]
        [ValvaRexValue(EmailBookmarksConstants.Op_Vat)]
        Op_Vat,

        [EnumMember(Value = "{Cp_Desc}")]
        [XmlEnum("{Cp_Desc}")]
        [ValvaRexValue(EmailBookmarksConstants.Cp_Desc)]
        Cp_Desc,

        [EnumMember(Value = "{Cp_Amount}")]
        [XmlEnum("{Cp_Amount}")]
        [ValvaRexValue(EmailBookmarksConstants.Cp_Amount)]
        Cp_Amount,

        /// <summary>
        /// The Euro-prefixed totals, integers 41 to 43, are separate members with separate tokens
        /// from TotInvoice, SubTot and VatAmount at 23 to 25.
        /// </summary>
        [EnumMember(Value = "{EuroTotInvoice}")]
        [XmlEnum("{EuroTotInvoice}")]
        [ValvaRexValue(EmailBookmarksConstants.EuroTotInvoice)]
        EuroTotInvoice,

        [EnumMember(Value = "{EuroSubTot}")]
        [XmlEnum("{EuroSubTot}")]
        [ValvaRexValue(EmailBookmarksConstants.EuroSubTot)]
        EuroSubTot,

        [EnumMember(Value = "{EuroVatAmount}")]
        [XmlEnum("{EuroVatAmount}")]
        [ValvaRexValue(EmailBookmarksConstants.EuroVatAmount)]
        EuroVatAmount,

        [EnumMember(Value = "{exchangeInfo}")]
        [XmlEnum("{exchangeInfo}")]
        [ValvaRexValue(EmailBookmarksConstants.exchangeInfo)]
        exchangeInfo,

        /// <summary>
        /// This member is integer 45, away from SERVICES_ROWS at 31. "{SERVICES_ROW}" is not inside
        /// "{SERVICES_ROWS}" because "}" follows W in one and S in the other.
        /// </summary>
        [EnumMember(Value = "{SERVICES_ROW}")]
        [XmlEnum("{SERVICES_ROW}")]
        [ValvaRexValue(EmailBookmarksConstants.SERVICES_ROW)]
        SERVICES_ROW,

        /// <summary>
        /// This member is integer 46, and the five DataRet_ members follow at 47 to 51, each with a
        /// token matching its name.
        /// </summary>
        [EnumMember(Value = "{DATARETENTION_ROWS}")]
        [XmlEnum("{DATARETENTION_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.DATARETENTION_ROWS)]
        DATARETENTION_ROWS,

        [EnumMember(Value = "{DataRet_Month}")]
        [XmlEnum("{DataRet_Month}")]
        [ValvaRexValue(EmailBookmarksConstants.DataRet_Month)]
        DataRet_Month,

        [EnumMember(Value = "{DataRet_Year}")]
        [XmlEnum("{DataRet_Year}")]
        [ValvaRexValue(EmailBookmarksConstants.DataRet_Year)]
        DataRet_Year,

        [EnumMember(Value = "{DataRet_Qty}")]
        [XmlEnum("{DataRet_Qty}")]
        [ValvaRexValue(EmailBookmarksConstants.DataRet_Qty)]
        DataRet_Qty,

        [EnumMember(Value = "{DataRet_Amount}")]
        [XmlEnum("{DataRet_Amount}")]
        [ValvaRexValue(EmailBookmarksConstants.DataRet_Amount)]
        DataRet_Amount,

        [EnumMember(Value = "{DataRet_Vat}")]
        [XmlEnum("{DataRet_Vat}")]
        [ValvaRexValue(EmailBookmarksConstants.DataRet_Vat)]
        DataRet_Vat,

        [EnumMember(Value = "{Connector_Name}")]
        [XmlEnum("{Connector_Name}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Name)]
        Connector_Name,

        /// <summary>
        /// CONNECTOR_ROWS, CONNECTOR_FIXED_ROWS and CONNECTOR_VARIABLE_ROWS are three separate
        /// tokens. Each longer one differs from "{CONNECTOR_ROWS}" right after CONNECTOR_, so none
        /// contains another. The Connector_Fixed_ members (55 to 59) and the Connector_Variable_
        /// members (61 to 66) keep their own mixed-case tokens.
        /// </summary>
        [EnumMember(Value = "{CONNECTOR_ROWS}")]
        [XmlEnum("{CONNECTOR_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.CONNECTOR_ROWS)]
        CONNECTOR_ROWS,

        [EnumMember(Value = "{CONNECTOR_FIXED_ROWS}")]
        [XmlEnum("{CONNECTOR_FIXED_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.CONNECTOR_FIXED_ROWS)]
        CONNECTOR_FIXED_ROWS,

        [EnumMember(Value = "{Connector_Fixed_Period}")]
        [XmlEnum("{Connector_Fixed_Period}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Fixed_Period)]
        Connector_Fixed_Period,

        [EnumMember(Value = "{Connector_Fixed_Qty}")]
        [XmlEnum("{Connector_Fixed_Qty}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Fixed_Qty)]
        Connector_Fixed_Qty,

        [EnumMember(Value = "{Connector_Fixed_Type}")]
        [XmlEnum("{Connector_Fixed_Type}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Fixed_Type)]
        Connector_Fixed_Type,

        [EnumMember(Value = "{Connector_Fixed_Amount}")]
        [XmlEnum("{Connector_Fixed_Amount}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Fixed_Amount)]
        Connector_Fixed_Amount,

        [EnumMember(Value = "{Connector_Fixed_Vat}")]
        [XmlEnum("{Connector_Fixed_Vat}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Fixed_Vat)]
        Connector_Fixed_Vat,

        [EnumMember(Value = "{CONNECTOR_VARIABLE_ROWS}")]
        [XmlEnum("{CONNECTOR_VARIABLE_ROWS}")]
        [ValvaRexValue(EmailBookmarksConstants.CONNECTOR_VARIABLE_ROWS)]
        CONNECTOR_VARIABLE_ROWS,

        [EnumMember(Value = "{Connector_Variable_Period}")]
        [XmlEnum("{Connector_Variable_Period}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Variable_Period)]
        Connector_Variable_Period,

        [EnumMember(Value = "{Connector_Variable_ExcessQty}")]
        [XmlEnum("{Connector_Variable_ExcessQty}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Variable_ExcessQty)]
        Connector_Variable_ExcessQty,

        [EnumMember(Value = "{Connector_Variable_Um}")]
        [XmlEnum("{Connector_Variable_Um}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Variable_Um)]
        Connector_Variable_Um,

        [EnumMember(Value = "{Connector_Variable_UnitAmount}")]
        [XmlEnum("{Connector_Variable_UnitAmount}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Variable_UnitAmount)]
        Connector_Variable_UnitAmount,

        [EnumMember(Value = "{Connector_Variable_Amount}")]
        [XmlEnum("{Connector_Variable_Amount}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Variable_Amount)]
        Connector_Variable_Amount,

        [EnumMember(Value = "{Connector_Variable_Vat}")]
        [XmlEnum("{Connector_Variable_Vat}")]
        [ValvaRexValue(EmailBookmarksConstants.Connector_Variable_Vat)]
        Connector_Variable_Vat,

        /// <summary>
        /// The token spells Valvarex with a lowercase r, matching the member name, so a
        /// case-sensitive match needs that spelling.
        /// </summary>
        [EnumMember(Value = "{Generic_Valvarex_Mail_Subject}")]
        [XmlEnum("{Generic_Valvarex_Mail_Subject}")]
        [ValvaRexValue(EmailBookmarksConstants.Generic_Valvarex_Mail_Subject)]
        Generic_Valvarex_Mail_Subject,

        [EnumMember(Value = "{Generic_Valvarex_Mail_Content}")]
        [XmlEnum("{Generic_Valvarex_Mail_Content}")]
        [ValvaRexValue(EmailBookmarksConstants.Generic_Valvarex_Mail_Content)]
        Generic_Valvarex_Mail_Content,

        /// <summary>
        /// The Tx members, integers 69 to 72, are the last ones whose member names and tokens match
        /// exactly.
        /// </summary>
        [EnumMember(Value = "{TxInvoicingRecipientCode}")]
        [XmlEnum("{TxInvoicingRecipientCode}")]
        [ValvaRexValue(EmailBookmarksConstants.TxInvoicingRecipientCode)]
        TxInvoicingRecipientCode,

        [EnumMember(Value = "{TxCertifiedEmail}")]
        [XmlEnum("{TxCertifiedEmail}")]
        [ValvaRexValue(EmailBookmarksConstants.TxCertifiedEmail)]
        TxCertifiedEmail,

        [EnumMember(Value = "{TxZip}")]
        [XmlEnum("{TxZip}")]
        [ValvaRexValue(EmailBookmarksConstants.TxZip)]
        TxZip,

        [EnumMember(Value = "{TxProvince}")]
        [XmlEnum("{TxProvince}")]
        [ValvaRexValue(EmailBookmarksConstants.TxProvince)]
        TxProvince,

        /// <summary>
        /// From here on, member names no longer match their tokens. ActionRequestedMaxDays
        /// serializes as "{ACTIONREQUESTEDMAXDAYS}", and the Valrofen* members drop the prefix in
        /// their tokens.
        /// </summary>
        [EnumMember(Value = "{ACTIONREQUESTEDMAXDAYS}")]
        [XmlEnum("{ACTIONREQUESTEDMAXDAYS}")]
        [ValvaRexValue(EmailBookmarksConstants.ActionRequestedMaxDays)]
        ActionRequestedMaxDays,

        /// <summary>
        /// The token is "{WorkSiteDescription}" while the member is ValrofenWorkSiteDescription.
        /// Templates use the token, code uses the member.
        /// </summary>
        [EnumMember(Value = "{WorkSiteDescription}")]
        [XmlEnum("{WorkSiteDescription}")]
        [ValvaRexValue(EmailBookmarksConstants.ValrofenWorkSiteDescription)]
        ValrofenWorkSiteDescription,

        /// <summary>
        /// All three attribute values read "{OrderNumber}", so JSON holding this member shows
        /// "{OrderNumber}" and never the member name.
        /// </summary>
        [EnumMember(Value = "{OrderNumber}")]
        [XmlEnum("{OrderNumber}")]
        [ValvaRexValue(EmailBookmarksConstants.ValrofenOrderNumber)]
        ValrofenOrderNumber,

        [EnumMember(Value = "{UrgencyLevel}")]
        [XmlEnum("{UrgencyLevel}")]
        [ValvaRexValue(EmailBookmarksConstants.ValrofenUrgencyLevel)]
        ValrofenUrgencyLevel,

        /// <summary>
        /// This is the last member, integer 77, and its token is in capitals and underscores unlike
        /// its name. A member added after it leaves every existing integer unchanged, while one
        /// added above shifts this one. A new member also needs its own EnumMember, because
        /// DataContractSerializer serializes only the marked members of a DataContract enum.
        /// </summary>
        [EnumMember(Value = "{EXPORT_ERROR_LIST}")]
        [XmlEnum("{EXPORT_ERROR_LIST}")]
        [ValvaRexValue(EmailBookmarksConstants.ExportErrorList)]
        ExportErrorList,
    }

    /// <summary>
    /// Holds the token strings that the enum's ValvaRexValue attributes refer to. Because these are
    /// const, the compiler copies each value into every assembly that uses it, so changing a token
    /// means rebuilding those callers or they keep the old text. The EnumMember and XmlEnum
    /// attributes repeat the literals instead of referring here, so an edit to a value here changes
    /// only the ValvaRexValue argument.
    /// </summary>
    [EnumGenerate]
    public static class EmailBookmarksConstants
    {
        /// <summary>
        /// The constants come in the same order as the enum members and share their names exactly,
        /// and the braces are part of every value.
        /// </summary>
        public const string WEBSITEURL = "{WEBSITEURL}";
        public const string APP_NAME = "{APP_NAME}";
        public const string LINK = "{LINK}";
        public const string TITLE = "{TITLE}";
        public const string CUSTOMER = "{CUSTOMER}";
        public const string DATE = "{DATE}";
        public const string CENTERDESCRIPTION = "{CENTERDESCRIPTION}";
        public const string ROLEDESCRIPTION = "{ROLEDESCRIPTION}";
        public const string INFORMATION = "{INFORMATION}";
        public const string EXPIREDATE = "{EXPIREDATE}";
        public const string EXPIREDATEMONTH = "{EXPIREDATEMONTH}";
        public const string EXPIREDATEDAY = "{EXPIREDATEDAY}";
        public const string DAYSLEFT = "{DAYSLEFT}";
        public const string PERIOD = "{PERIOD}";
        public const string BusinessName = "{BusinessName}";
        public const string Address = "{Address}";
        public const string City = "{City}";
        public const string VatTaxNumber = "{VatTaxNumber}";
        public const string SubordinateCenter = "{SubordinateCenter}";
        /// <summary>
        /// This sits beside DATE above. C# allows both names because identifiers are case
        /// sensitive, and their values differ in the same way.
        /// </summary>
        public const string Date = "{Date}";
        public const string InvoiceNr = "{InvoiceNr}";
        public const string InvoicePaymentTerms = "{InvoicePaymentTerms}";
        public const string currency = "{currency}";
        public const string TotInvoice = "{TotInvoice}";
        public const string SubTot = "{SubTot}";
        public const string VatAmount = "{VatAmount}";
        public const string VatRate = "{VatRate}";
        public const string OPERATORS = "{OPERATORS}";
        public const string SERVICES = "{SERVICES}";
        public const string COUPONS = "{COUPONS}";
        public const string COUPONS_ROWS = "{COUPONS_ROWS}";
        public const string SERVICES_ROWS = "{SERVICES_ROWS}";
        public const string OPERATORS_ROWS = "{OPERATORS_ROWS}";
        // Dettagli Operatori
        public const string Op_Code = "{Op_Code}";
        public const string Op_Desc = "{Op_Desc}";
        public const string Op_From = "{Op_From}";
        public const string Op_To = "{Op_To}";
        public const string Op_Amount = "{Op_Amount}";
        public const string Op_Vat = "{Op_Vat}";
        // Dettagli Coupons
        public const string Cp_Desc = "{Cp_Desc}";
        public const string Cp_Amount = "{Cp_Amount}";
        public const string EuroTotInvoice = "{EuroTotInvoice}";
        public const string EuroSubTot = "{EuroSubTot}";
        public const string EuroVatAmount = "{EuroVatAmount}";
        public const string exchangeInfo = "{exchangeInfo}";
        /// <summary>
        /// This differs from SERVICES_ROWS only by the final S, in both name and value.
        /// </summary>
        public const string SERVICES_ROW = "{SERVICES_ROW}";

        public const string DATARETENTION_ROWS = "{DATARETENTION_ROWS}";
        public const string DataRet_Month = "{DataRet_Month}";
        public const string DataRet_Year = "{DataRet_Year}";
        public const string DataRet_Qty = "{DataRet_Qty}";
        public const string DataRet_Amount = "{DataRet_Amount}";
        public const string DataRet_Vat = "{DataRet_Vat}";
        public const string Connector_Name = "{Connector_Name}";
        public const string CONNECTOR_ROWS = "{CONNECTOR_ROWS}";
        public const string CONNECTOR_FIXED_ROWS = "{CONNECTOR_FIXED_ROWS}";
        public const string Connector_Fixed_Period = "{Connector_Fixed_Period}";
        public const string Connector_Fixed_Qty = "{Connector_Fixed_Qty}";
        public const string Connector_Fixed_Type = "{Connector_Fixed_Type}";
        public const string Connector_Fixed_Amount = "{Connector_Fixed_Amount}";
        public const string Connector_Fixed_Vat = "{Connector_Fixed_Vat}";
        public const string CONNECTOR_VARIABLE_ROWS = "{CONNECTOR_VARIABLE_ROWS}";
        public const string Connector_Variable_Period = "{Connector_Variable_Period}";
        public const string Connector_Variable_ExcessQty = "{Connector_Variable_ExcessQty}";
        public const string Connector_Variable_Um = "{Connector_Variable_Um}";
        public const string Connector_Variable_UnitAmount = "{Connector_Variable_UnitAmount}";
        public const string Connector_Variable_Amount = "{Connector_Variable_Amount}";
        public const string Connector_Variable_Vat = "{Connector_Variable_Vat}";

        public const string Generic_Valvarex_Mail_Subject = "{Generic_Valvarex_Mail_Subject}";
        public const string Generic_Valvarex_Mail_Content = "{Generic_Valvarex_Mail_Content}";

        public const string TxInvoicingRecipientCode = "{TxInvoicingRecipientCode}";
        public const string TxCertifiedEmail = "{TxCertifiedEmail}";
        public const string TxZip = "{TxZip}";
        public const string TxProvince = "{TxProvince}";

        public const string ActionRequestedMaxDays = "{ACTIONREQUESTEDMAXDAYS}";

        /// <summary>
        /// The Valrofen prefix lives only in the constant names. The token strings have no prefix.
        /// </summary>
        public const string ValrofenWorkSiteDescription = "{WorkSiteDescription}";
        public const string ValrofenOrderNumber = "{OrderNumber}";
        public const string ValrofenUrgencyLevel = "{UrgencyLevel}";

        /// <summary>
        /// The name is PascalCase while the value is capitals with underscores. Pairing with the
        /// enum still works because the member is also named ExportErrorList.
        /// </summary>
        public const string ExportErrorList = "{EXPORT_ERROR_LIST}";
    }
}
