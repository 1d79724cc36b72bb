/*
 * Binds 30 product field keys to text codes, which JSON, data-contract and XML serialization all
 * write in place of the member name. The members take 0 to 29 in declaration order. The first 18
 * use bare codes such as BARCODE and PRICE, and the last 12 use codes with a two-letter prefix and
 * an underscore, such as CD_BARCODE and FL_PRICE. A bare code and its prefixed counterpart are
 * different strings, so they deserialize to different members.
 */
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// The DataContract Name fixes the contract name as ProductKeyTypes, so data-contract output
    /// keeps that name even if the type is renamed. With DataContract on an enum, a member that
    /// lacks EnumMember is not part of that contract.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ProductKeyTypes")]
    public enum ProductKeyTypes
    {
        #region HTML Panel attributes

        /// <summary>
        /// ProductRevision is 0, which makes it the default of any uninitialized ProductKeyTypes
        /// field; an unset field therefore serializes as PRODUCT_REVISION, not as an empty value.
        /// </summary>
        [ValvaRexValue("PRODUCT_REVISION")]
        [EnumMember(Value = "PRODUCT_REVISION")]
        [System.Xml.Serialization.XmlEnum("PRODUCT_REVISION")]
        ProductRevision,

        [ValvaRexValue("BARCODE")]
        [EnumMember(Value = "BARCODE")]
        [System.Xml.Serialization.XmlEnum("BARCODE")]
        Barcode,

        [ValvaRexValue("DESCRIPTION")]
        [EnumMember(Value = "DESCRIPTION")]
        [System.Xml.Serialization.XmlEnum("DESCRIPTION")]
        Description,

        /// <summary>
        /// ErpCode is the only member of the first region whose code already carries a prefix,
        /// CD_ERP_CODE, and it has no further prefixed twin in the second group.
        /// </summary>
        [ValvaRexValue("CD_ERP_CODE")]
        [EnumMember(Value = "CD_ERP_CODE")]
        [System.Xml.Serialization.XmlEnum("CD_ERP_CODE")]
        ErpCode,

        [ValvaRexValue("PRICE")]
        [EnumMember(Value = "PRICE")]
        [System.Xml.Serialization.XmlEnum("PRICE")]
        Price,

        [ValvaRexValue("FULLDISCOUNT")]
        [EnumMember(Value = "FULLDISCOUNT")]
        [System.Xml.Serialization.XmlEnum("FULLDISCOUNT")]
        FullDiscount,

        [ValvaRexValue("DISCOUNT1")]
        [EnumMember(Value = "DISCOUNT1")]
        [System.Xml.Serialization.XmlEnum("DISCOUNT1")]
        Discount1,

        [ValvaRexValue("DISCOUNT2")]
        [EnumMember(Value = "DISCOUNT2")]
        [System.Xml.Serialization.XmlEnum("DISCOUNT2")]
        Discount2,

        [ValvaRexValue("DISCOUNT3")]
        [EnumMember(Value = "DISCOUNT3")]
        [System.Xml.Serialization.XmlEnum("DISCOUNT3")]
        Discount3,

        [ValvaRexValue("DISCOUNT4")]
        [EnumMember(Value = "DISCOUNT4")]
        [System.Xml.Serialization.XmlEnum("DISCOUNT4")]
        Discount4,

        [ValvaRexValue("DISCOUNT5")]
        [EnumMember(Value = "DISCOUNT5")]
        [System.Xml.Serialization.XmlEnum("DISCOUNT5")]
        Discount5,

        [ValvaRexValue("QTY")]
        [EnumMember(Value = "QTY")]
        [System.Xml.Serialization.XmlEnum("QTY")]
        Qty,

        [ValvaRexValue("UM")]
        [EnumMember(Value = "UM")]
        [System.Xml.Serialization.XmlEnum("UM")]
        Um,

        /// <summary>
        /// PriceCalculated, FinalDiscount, Subtotal and Total (13, 14, 15 and 17) have no code
        /// below that ends in the same word. Among these last bare codes only Vat, at 16, has one:
        /// FL_VAT.
        /// </summary>
        [ValvaRexValue("PRICE_CALCULATED")]
        [EnumMember(Value = "PRICE_CALCULATED")]
        [System.Xml.Serialization.XmlEnum("PRICE_CALCULATED")]
        PriceCalculated,

        [ValvaRexValue("FINAL_DISCOUNT")]
        [EnumMember(Value = "FINAL_DISCOUNT")]
        [System.Xml.Serialization.XmlEnum("FINAL_DISCOUNT")]
        FinalDiscount,

        [ValvaRexValue("SUBTOTAL")]
        [EnumMember(Value = "SUBTOTAL")]
        [System.Xml.Serialization.XmlEnum("SUBTOTAL")]
        Subtotal,

        [ValvaRexValue("VAT")]
        [EnumMember(Value = "VAT")]
        [System.Xml.Serialization.XmlEnum("VAT")]
        Vat,

        [ValvaRexValue("TOTAL")]
        [EnumMember(Value = "TOTAL")]
        [System.Xml.Serialization.XmlEnum("TOTAL")]
        Total,

        #endregion


        /// <summary>
        /// The prefix varies by field: CD on barcode, DS on description, FL on price, discounts,
        /// quantity and VAT, and TX on full discount and unit. So each prefixed code has to be
        /// looked up as a whole, not built by adding one fixed prefix to the bare code.
        /// </summary>
        [ValvaRexValue("CD_BARCODE")]
        [EnumMember(Value = "CD_BARCODE")]
        [System.Xml.Serialization.XmlEnum("CD_BARCODE")]
        CdBarcode,

        [ValvaRexValue("DS_DESCRIPTION")]
        [EnumMember(Value = "DS_DESCRIPTION")]
        [System.Xml.Serialization.XmlEnum("DS_DESCRIPTION")]
        DsDescription,

        [ValvaRexValue("FL_PRICE")]
        [EnumMember(Value = "FL_PRICE")]
        [System.Xml.Serialization.XmlEnum("FL_PRICE")]
        FlPrice,

        [ValvaRexValue("TX_FULLDISCOUNT")]
        [EnumMember(Value = "TX_FULLDISCOUNT")]
        [System.Xml.Serialization.XmlEnum("TX_FULLDISCOUNT")]
        TxFullDiscount,

        [ValvaRexValue("FL_DISCOUNT1")]
        [EnumMember(Value = "FL_DISCOUNT1")]
        [System.Xml.Serialization.XmlEnum("FL_DISCOUNT1")]
        FlDiscount1,

        [ValvaRexValue("FL_DISCOUNT2")]
        [EnumMember(Value = "FL_DISCOUNT2")]
        [System.Xml.Serialization.XmlEnum("FL_DISCOUNT2")]
        FlDiscount2,

        [ValvaRexValue("FL_DISCOUNT3")]
        [EnumMember(Value = "FL_DISCOUNT3")]
        [System.Xml.Serialization.XmlEnum("FL_DISCOUNT3")]
        FlDiscount3,

        [ValvaRexValue("FL_DISCOUNT4")]
        [EnumMember(Value = "FL_DISCOUNT4")]
        [System.Xml.Serialization.XmlEnum("FL_DISCOUNT4")]
        FlDiscount4,

        [ValvaRexValue("FL_DISCOUNT5")]
        [EnumMember(Value = "FL_DISCOUNT5")]
        [System.Xml.Serialization.XmlEnum("FL_DISCOUNT5")]
        FlDiscount5,

        [ValvaRexValue("FL_QTY")]
        [EnumMember(Value = "FL_QTY")]
        [System.Xml.Serialization.XmlEnum("FL_QTY")]
        FlQty,

        [ValvaRexValue("TX_UM")]
        [EnumMember(Value = "TX_UM")]
        [System.Xml.Serialization.XmlEnum("TX_UM")]
        TxUm,

        /// <summary>
        /// FlVat is the last member, at 29. Appending members after it keeps every existing number,
        /// while inserting one earlier shifts all later values by one.
        /// </summary>
        [ValvaRexValue("FL_VAT")]
        [EnumMember(Value = "FL_VAT")]
        [System.Xml.Serialization.XmlEnum("FL_VAT")]
        FlVat,
    }
}
