/*
 * Lists the keys as an enum in which every member carries one upper-case string three times: in
 * EnumMember for the data contract serializer, in XmlEnum for XmlSerializer, and in the project's
 * ValvaRexValue attribute. StringEnumConverter makes Json.NET write the EnumMember string instead
 * of the number, so JSON, XML and data contract output all show, for example, CD_ERP_CODE for
 * CdErpCode. No member sets an explicit number, so each takes an implicit int by its position,
 * starting from Value at 0. Each string appears on one member only, and on each member the three
 * attribute strings are equal.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// DataContract Name fixes the contract name at KeyTypes even if the C# type is renamed. With
    /// DataContract on an enum, only members marked EnumMember belong to the contract, so a member
    /// added without EnumMember cannot be written by the data contract serializer; a new member
    /// also needs matching XmlEnum and ValvaRexValue strings.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "KeyTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum KeyTypes
    {
        /// <summary>
        /// Value is the int 0, and so it is the default of any unassigned KeyTypes field or
        /// property; such a field is written as VALUE unless the serializer is set to drop
        /// defaults.
        /// </summary>
        [EnumMember(Value = "VALUE")]
        [XmlEnum("VALUE")]
        [ValvaRexValue("VALUE")]
        Value,

        /// <summary>
        /// DSC is also the string of ListKeyTypes.Description, while Description in this enum
        /// writes DESCRIPTION, so converting between the two enums by member name and by string
        /// gives different members.
        /// </summary>
        [EnumMember(Value = "DSC")]
        [XmlEnum("DSC")]
        [ValvaRexValue("DSC")]
        Dsc,

        [EnumMember(Value = "LATITUDE")]
        [XmlEnum("LATITUDE")]
        [ValvaRexValue("LATITUDE")]
        Latitude,

        [EnumMember(Value = "LONGITUDE")]
        [XmlEnum("LONGITUDE")]
        [ValvaRexValue("LONGITUDE")]
        Longitude,

        [EnumMember(Value = "PROVIDER")]
        [XmlEnum("PROVIDER")]
        [ValvaRexValue("PROVIDER")]
        Provider,

        [EnumMember(Value = "TIMESTAMP")]
        [XmlEnum("TIMESTAMP")]
        [ValvaRexValue("TIMESTAMP")]
        Timestamp,

        [EnumMember(Value = "HASH")]
        [XmlEnum("HASH")]
        [ValvaRexValue("HASH")]
        Hash,

        /// <summary>
        /// The wire form is never derived from the C# name: CdErpCode goes out as CD_ERP_CODE only
        /// because all three attributes spell it that way, so renaming the member leaves JSON and
        /// XML unchanged, while changing a string changes them.
        /// </summary>
        [EnumMember(Value = "CD_ERP_CODE")]
        [XmlEnum("CD_ERP_CODE")]
        [ValvaRexValue("CD_ERP_CODE")]
        CdErpCode,

        [EnumMember(Value = "ENTITY")]
        [XmlEnum("ENTITY")]
        [ValvaRexValue("ENTITY")]
        Entity,

        [EnumMember(Value = "ENTITY_REVISION")]
        [XmlEnum("ENTITY_REVISION")]
        [ValvaRexValue("ENTITY_REVISION")]
        EntityRevision,


        /// <summary>
        /// StringEnumConverter still accepts JSON integers by default, and those map by position:
        /// IsPerson is 10 here, so inserting a member anywhere above it would make a stored 10 read
        /// back as a different key.
        /// </summary>
        [EnumMember(Value = "IS_PERSON")]
        [XmlEnum("IS_PERSON")]
        [ValvaRexValue("IS_PERSON")]
        IsPerson,

        [EnumMember(Value = "DS_BUSINESS_NAME")]
        [XmlEnum("DS_BUSINESS_NAME")]
        [ValvaRexValue("DS_BUSINESS_NAME")]
        DsBusinessName,

        [EnumMember(Value = "TX_FIRST_NAME")]
        [XmlEnum("TX_FIRST_NAME")]
        [ValvaRexValue("TX_FIRST_NAME")]
        TxFirstName,

        [EnumMember(Value = "TX_LAST_NAME")]
        [XmlEnum("TX_LAST_NAME")]
        [ValvaRexValue("TX_LAST_NAME")]
        TxLastName,
        [EnumMember(Value = "TX_FULL_NAME")]
        [XmlEnum("TX_FULL_NAME")]
        [ValvaRexValue("TX_FULL_NAME")]
        TxFullName,

        [EnumMember(Value = "TX_PHONE1")]
        [XmlEnum("TX_PHONE1")]
        [ValvaRexValue("TX_PHONE1")]
        TxPhone1,

        [EnumMember(Value = "TX_FAX1")]
        [XmlEnum("TX_FAX1")]
        [ValvaRexValue("TX_FAX1")]
        TxFax1,

        [EnumMember(Value = "TX_MOBILE1")]
        [XmlEnum("TX_MOBILE1")]
        [ValvaRexValue("TX_MOBILE1")]
        TxMobile1,

        /// <summary>
        /// Case in the member name has no effect on the wire; TxEMail is written as TX_EMAIL,
        /// exactly as spelled in the attributes.
        /// </summary>
        [EnumMember(Value = "TX_EMAIL")]
        [XmlEnum("TX_EMAIL")]
        [ValvaRexValue("TX_EMAIL")]
        TxEMail,

        [EnumMember(Value = "TX_WEB_SITE")]
        [XmlEnum("TX_WEB_SITE")]
        [ValvaRexValue("TX_WEB_SITE")]
        TxWebSite,

        [EnumMember(Value = "TX_TAX_CODE")]
        [XmlEnum("TX_TAX_CODE")]
        [ValvaRexValue("TX_TAX_CODE")]
        TxTaxCode,

        [EnumMember(Value = "TX_VAT_CODE")]
        [XmlEnum("TX_VAT_CODE")]
        [ValvaRexValue("TX_VAT_CODE")]
        TxVatCode,

        [EnumMember(Value = "CD_STATUS")]
        [XmlEnum("CD_STATUS")]
        [ValvaRexValue("CD_STATUS")]
        CdStatus,
        [EnumMember(Value = "TX_ADDRESS")]
        [XmlEnum("TX_ADDRESS")]
        [ValvaRexValue("TX_ADDRESS")]
        TxAddress,

        [EnumMember(Value = "TX_ZIP")]
        [XmlEnum("TX_ZIP")]
        [ValvaRexValue("TX_ZIP")]
        TxZip,

        [EnumMember(Value = "TX_CITY")]
        [XmlEnum("TX_CITY")]
        [ValvaRexValue("TX_CITY")]
        TxCity,

        [EnumMember(Value = "TX_PROVINCE")]
        [XmlEnum("TX_PROVINCE")]
        [ValvaRexValue("TX_PROVINCE")]
        TxProvince,

        [EnumMember(Value = "TX_COUNTRY")]
        [XmlEnum("TX_COUNTRY")]
        [ValvaRexValue("TX_COUNTRY")]
        TxCountry,

        //CODICI PRODOTTO
        [EnumMember(Value = "PRODUCT_REVISION")]
        [XmlEnum("PRODUCT_REVISION")]
        [ValvaRexValue("PRODUCT_REVISION")]
        ProductRevision,

        /// <summary>
        /// BARCODE here and CD_BARCODE on CdBarcode are separate members, as are DESCRIPTION,
        /// DS_DESCRIPTION and TX_DESCRIPTION; reading one of these strings yields only its own
        /// member.
        /// </summary>
        [EnumMember(Value = "BARCODE")]
        [XmlEnum("BARCODE")]
        [ValvaRexValue("BARCODE")]
        Barcode,

        [EnumMember(Value = "DESCRIPTION")]
        [XmlEnum("DESCRIPTION")]
        [ValvaRexValue("DESCRIPTION")]
        Description,

        [EnumMember(Value = "PRICE")]
        [XmlEnum("PRICE")]
        [ValvaRexValue("PRICE")]
        Price,

        /// <summary>
        /// FULLDISCOUNT has no underscore, unlike PRICE_CALCULATED or FINAL_DISCOUNT; a string made
        /// by splitting the member name at its capitals would be FULL_DISCOUNT and would not match.
        /// </summary>
        [EnumMember(Value = "FULLDISCOUNT")]
        [XmlEnum("FULLDISCOUNT")]
        [ValvaRexValue("FULLDISCOUNT")]
        FullDiscount,

        [EnumMember(Value = "DISCOUNT1")]
        [XmlEnum("DISCOUNT1")]
        [ValvaRexValue("DISCOUNT1")]
        Discount1,

        [EnumMember(Value = "DISCOUNT2")]
        [XmlEnum("DISCOUNT2")]
        [ValvaRexValue("DISCOUNT2")]
        Discount2,

        [EnumMember(Value = "DISCOUNT3")]
        [XmlEnum("DISCOUNT3")]
        [ValvaRexValue("DISCOUNT3")]
        Discount3,

        [EnumMember(Value = "DISCOUNT4")]
        [XmlEnum("DISCOUNT4")]
        [ValvaRexValue("DISCOUNT4")]
        Discount4,

        [EnumMember(Value = "DISCOUNT5")]
        [XmlEnum("DISCOUNT5")]
        [ValvaRexValue("DISCOUNT5")]
        Discount5,

        [EnumMember(Value = "QTY")]
        [XmlEnum("QTY")]
        [ValvaRexValue("QTY")]
        Qty,

        [EnumMember(Value = "UM")]
        [XmlEnum("UM")]
        [ValvaRexValue("UM")]
        Um,

        [EnumMember(Value = "PRICE_CALCULATED")]
        [XmlEnum("PRICE_CALCULATED")]
        [ValvaRexValue("PRICE_CALCULATED")]
        PriceCalculated,

        [EnumMember(Value = "FINAL_DISCOUNT")]
        [XmlEnum("FINAL_DISCOUNT")]
        [ValvaRexValue("FINAL_DISCOUNT")]
        FinalDiscount,

        [EnumMember(Value = "SUBTOTAL")]
        [XmlEnum("SUBTOTAL")]
        [ValvaRexValue("SUBTOTAL")]
        Subtotal,

        [EnumMember(Value = "VAT")]
        [XmlEnum("VAT")]
        [ValvaRexValue("VAT")]
        Vat,

        [EnumMember(Value = "TOTAL")]
        [XmlEnum("TOTAL")]
        [ValvaRexValue("TOTAL")]
        Total,

        /// <summary>
        /// From CdBarcode through FlVat, each member repeats an earlier product key with a prefix,
        /// as FL_PRICE beside PRICE and TX_UM beside UM; the two forms are distinct values, so a
        /// comparison against Price never matches FlPrice.
        /// </summary>
        [EnumMember(Value = "CD_BARCODE")]
        [XmlEnum("CD_BARCODE")]
        [ValvaRexValue("CD_BARCODE")]
        CdBarcode,

        [EnumMember(Value = "DS_DESCRIPTION")]
        [XmlEnum("DS_DESCRIPTION")]
        [ValvaRexValue("DS_DESCRIPTION")]
        DsDescription,

        [EnumMember(Value = "FL_PRICE")]
        [XmlEnum("FL_PRICE")]
        [ValvaRexValue("FL_PRICE")]
        FlPrice,

        [EnumMember(Value = "TX_FULLDISCOUNT")]
        [XmlEnum("TX_FULLDISCOUNT")]
        [ValvaRexValue("TX_FULLDISCOUNT")]
        TxFullDiscount,

        [EnumMember(Value = "FL_DISCOUNT1")]
        [XmlEnum("FL_DISCOUNT1")]
        [ValvaRexValue("FL_DISCOUNT1")]
        FlDiscount1,

        [EnumMember(Value = "FL_DISCOUNT2")]
        [XmlEnum("FL_DISCOUNT2")]
        [ValvaRexValue("FL_DISCOUNT2")]
        FlDiscount2,

        [EnumMember(Value = "FL_DISCOUNT3")]
        [XmlEnum("FL_DISCOUNT3")]
        [ValvaRexValue("FL_DISCOUNT3")]
        FlDiscount3,

        [EnumMember(Value = "FL_DISCOUNT4")]
        [XmlEnum("FL_DISCOUNT4")]
        [ValvaRexValue("FL_DISCOUNT4")]
        FlDiscount4,

        [EnumMember(Value = "FL_DISCOUNT5")]
        [XmlEnum("FL_DISCOUNT5")]
        [ValvaRexValue("FL_DISCOUNT5")]
        FlDiscount5,

        [EnumMember(Value = "FL_QTY")]
        [XmlEnum("FL_QTY")]
        [ValvaRexValue("FL_QTY")]
        FlQty,

        [EnumMember(Value = "TX_UM")]
        [XmlEnum("TX_UM")]
        [ValvaRexValue("TX_UM")]
        TxUm,

        [EnumMember(Value = "FL_VAT")]
        [XmlEnum("FL_VAT")]
        [ValvaRexValue("FL_VAT")]
        FlVat,

        /// <summary>
        /// GUID is also the string of ListKeyTypes.Guid, and VALUE that of ListKeyTypes.Value, so
        /// the same JSON text can be read into either enum.
        /// </summary>
        [EnumMember(Value = "GUID")]
        [XmlEnum("GUID")]
        [ValvaRexValue("GUID")]
        Guid,

        [EnumMember(Value = "CLASSIFICATION")]
        [XmlEnum("CLASSIFICATION")]
        [ValvaRexValue("CLASSIFICATION")]
        Classification,

        [EnumMember(Value = "UI_PRODUCT")]
        [XmlEnum("UI_PRODUCT")]
        [ValvaRexValue("UI_PRODUCT")]
        UiProduct,

        [EnumMember(Value = "UI_ENTITY")]
        [XmlEnum("UI_ENTITY")]
        [ValvaRexValue("UI_ENTITY")]
        UiEntity,

        [EnumMember(Value = "USER_LIST_CODE")]
        [XmlEnum("USER_LIST_CODE")]
        [ValvaRexValue("USER_LIST_CODE")]
        UserListCode,

        [EnumMember(Value = "USER_LIST_ITEM_CODE")]
        [XmlEnum("USER_LIST_ITEM_CODE")]
        [ValvaRexValue("USER_LIST_ITEM_CODE")]
        UserListItemCode,

        /// <summary>
        /// TEXT, NUMERIC, INTEGER, DATE and BIT each run from 1 to 3 and hold ints 63 through 77;
        /// adding a fourth member to one run in place shifts AvailableItems and every member after
        /// it.
        /// </summary>
        [EnumMember(Value = "TEXT1")]
        [XmlEnum("TEXT1")]
        [ValvaRexValue("TEXT1")]
        Text1,

        [EnumMember(Value = "TEXT2")]
        [XmlEnum("TEXT2")]
        [ValvaRexValue("TEXT2")]
        Text2,

        [EnumMember(Value = "TEXT3")]
        [XmlEnum("TEXT3")]
        [ValvaRexValue("TEXT3")]
        Text3,

        [EnumMember(Value = "NUMERIC1")]
        [XmlEnum("NUMERIC1")]
        [ValvaRexValue("NUMERIC1")]
        Numeric1,

        [EnumMember(Value = "NUMERIC2")]
        [XmlEnum("NUMERIC2")]
        [ValvaRexValue("NUMERIC2")]
        Numeric2,

        [EnumMember(Value = "NUMERIC3")]
        [XmlEnum("NUMERIC3")]
        [ValvaRexValue("NUMERIC3")]
        Numeric3,

        [EnumMember(Value = "INTEGER1")]
        [XmlEnum("INTEGER1")]
        [ValvaRexValue("INTEGER1")]
        Integer1,

        [EnumMember(Value = "INTEGER2")]
        [XmlEnum("INTEGER2")]
        [ValvaRexValue("INTEGER2")]
        Integer2,

        [EnumMember(Value = "INTEGER3")]
        [XmlEnum("INTEGER3")]
        [ValvaRexValue("INTEGER3")]
        Integer3,

        [EnumMember(Value = "DATE1")]
        [XmlEnum("DATE1")]
        [ValvaRexValue("DATE1")]
        Date1,

        [EnumMember(Value = "DATE2")]
        [XmlEnum("DATE2")]
        [ValvaRexValue("DATE2")]
        Date2,

        [EnumMember(Value = "DATE3")]
        [XmlEnum("DATE3")]
        [ValvaRexValue("DATE3")]
        Date3,

        [EnumMember(Value = "BIT1")]
        [XmlEnum("BIT1")]
        [ValvaRexValue("BIT1")]
        Bit1,

        [EnumMember(Value = "BIT2")]
        [XmlEnum("BIT2")]
        [ValvaRexValue("BIT2")]
        Bit2,

        [EnumMember(Value = "BIT3")]
        [XmlEnum("BIT3")]
        [ValvaRexValue("BIT3")]
        Bit3,


        [EnumMember(Value = "AVAILABLE_ITEMS")]
        [XmlEnum("AVAILABLE_ITEMS")]
        [ValvaRexValue("AVAILABLE_ITEMS")]
        AvailableItems,

        [EnumMember(Value = "CD_CODE")]
        [XmlEnum("CD_CODE")]
        [ValvaRexValue("CD_CODE")]
        CdCode,

        [EnumMember(Value = "CD_CATEGORY")]
        [XmlEnum("CD_CATEGORY")]
        [ValvaRexValue("CD_CATEGORY")]
        CdCategory,

        [EnumMember(Value = "TX_DESCRIPTION")]
        [XmlEnum("TX_DESCRIPTION")]
        [ValvaRexValue("TX_DESCRIPTION")]
        TxDescription,

        /// <summary>
        /// CD_CLASSIFICATION is distinct from CLASSIFICATION on the earlier Classification member,
        /// just as CD_CODE and CD_CATEGORY are each their own member.
        /// </summary>
        [EnumMember(Value = "CD_CLASSIFICATION")]
        [XmlEnum("CD_CLASSIFICATION")]
        [ValvaRexValue("CD_CLASSIFICATION")]
        CdClassification,

        /// <summary>
        /// Unlike IsPerson, this member drops the Is prefix from its name while its string keeps
        /// IS_ENABLED, so a lookup by string must use IS_ENABLED. As the last member, with int 83,
        /// it lets new members be appended after it without changing any existing number.
        /// </summary>
        [EnumMember(Value = "IS_ENABLED")]
        [XmlEnum("IS_ENABLED")]
        [ValvaRexValue("IS_ENABLED")]
        Enabled
    }
}
