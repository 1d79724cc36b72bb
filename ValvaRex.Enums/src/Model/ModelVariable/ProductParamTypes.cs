/*
 * Binds 31 product parameter identifiers to text codes, written the same way by JSON,
 * data-contract and XML serialization. Every code here, from MODE through PT_E, also appears in
 * ParamXml under the same member name, so a value can move between the two enums by its code or by
 * its name. The numbers differ, because members here start at 0 while the same members in ParamXml
 * start at 5.
 */
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// The StringEnumConverter on the type makes Newtonsoft write the EnumMember text, such as
    /// "DS_V", for every property of this type, without a converter on each property.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ProductParamTypes")]
    public enum ProductParamTypes
    {
        /// <summary>
        /// UsageMode is 0 here, and therefore the default of an unset field. In ParamXml the same
        /// member is 5, so (ProductParamTypes)(int)ParamXml.UsageMode gives Discount2Visible, and
        /// (ParamXml)(int)ProductParamTypes.UsageMode gives Params.
        /// </summary>
        [ValvaRexValue("MODE")]
        [EnumMember(Value = "MODE")]
        [System.Xml.Serialization.XmlEnum("MODE")]
        UsageMode,

        /// <summary>
        /// The _V block runs from 1 to 15 and the _E block from 16 to 30, in the same prefix order.
        /// Each Visible member and its Editable match therefore differ by 15: DescriptionVisible is
        /// 1 and DescriptionEditable is 16.
        /// </summary>
        [ValvaRexValue("DS_V")]
        [EnumMember(Value = "DS_V")]
        [System.Xml.Serialization.XmlEnum("DS_V")]
        DescriptionVisible,

        [ValvaRexValue("BR_V")]
        [EnumMember(Value = "BR_V")]
        [System.Xml.Serialization.XmlEnum("BR_V")]
        BarcodeVisible,

        [ValvaRexValue("PR_V")]
        [EnumMember(Value = "PR_V")]
        [System.Xml.Serialization.XmlEnum("PR_V")]
        PriceVisible,

        [ValvaRexValue("D1_V")]
        [EnumMember(Value = "D1_V")]
        [System.Xml.Serialization.XmlEnum("D1_V")]
        Discount1Visible,

        [ValvaRexValue("D2_V")]
        [EnumMember(Value = "D2_V")]
        [System.Xml.Serialization.XmlEnum("D2_V")]
        Discount2Visible,

        [ValvaRexValue("D3_V")]
        [EnumMember(Value = "D3_V")]
        [System.Xml.Serialization.XmlEnum("D3_V")]
        Discount3Visible,

        [ValvaRexValue("D4_V")]
        [EnumMember(Value = "D4_V")]
        [System.Xml.Serialization.XmlEnum("D4_V")]
        Discount4Visible,

        [ValvaRexValue("D5_V")]
        [EnumMember(Value = "D5_V")]
        [System.Xml.Serialization.XmlEnum("D5_V")]
        Discount5Visible,

        [ValvaRexValue("QT_V")]
        [EnumMember(Value = "QT_V")]
        [System.Xml.Serialization.XmlEnum("QT_V")]
        QuantityVisible,

        [ValvaRexValue("UM_V")]
        [EnumMember(Value = "UM_V")]
        [System.Xml.Serialization.XmlEnum("UM_V")]
        UmVisible,

        [ValvaRexValue("FP_V")]
        [EnumMember(Value = "FP_V")]
        [System.Xml.Serialization.XmlEnum("FP_V")]
        FinalPriceVisible,

        [ValvaRexValue("FD_V")]
        [EnumMember(Value = "FD_V")]
        [System.Xml.Serialization.XmlEnum("FD_V")]
        FinalDiscountVisible,

        [ValvaRexValue("SB_V")]
        [EnumMember(Value = "SB_V")]
        [System.Xml.Serialization.XmlEnum("SB_V")]
        SubtotalVisible,

        [ValvaRexValue("VT_V")]
        [EnumMember(Value = "VT_V")]
        [System.Xml.Serialization.XmlEnum("VT_V")]
        VatVisible,

        [ValvaRexValue("PT_V")]
        [EnumMember(Value = "PT_V")]
        [System.Xml.Serialization.XmlEnum("PT_V")]
        TotalVisible,

        /// <summary>
        /// The Editable flags mirror the Visible block above one for one. A new field needs both
        /// codes here and the same two codes in ParamXml; otherwise a code written through one enum
        /// has no member in the other.
        /// </summary>
        [ValvaRexValue("DS_E")]
        [EnumMember(Value = "DS_E")]
        [System.Xml.Serialization.XmlEnum("DS_E")]
        DescriptionEditable,

        [ValvaRexValue("BR_E")]
        [EnumMember(Value = "BR_E")]
        [System.Xml.Serialization.XmlEnum("BR_E")]
        BarcodeEditable,

        [ValvaRexValue("PR_E")]
        [EnumMember(Value = "PR_E")]
        [System.Xml.Serialization.XmlEnum("PR_E")]
        PriceEditable,

        [ValvaRexValue("D1_E")]
        [EnumMember(Value = "D1_E")]
        [System.Xml.Serialization.XmlEnum("D1_E")]
        Discount1Editable,

        [ValvaRexValue("D2_E")]
        [EnumMember(Value = "D2_E")]
        [System.Xml.Serialization.XmlEnum("D2_E")]
        Discount2Editable,

        [ValvaRexValue("D3_E")]
        [EnumMember(Value = "D3_E")]
        [System.Xml.Serialization.XmlEnum("D3_E")]
        Discount3Editable,

        [ValvaRexValue("D4_E")]
        [EnumMember(Value = "D4_E")]
        [System.Xml.Serialization.XmlEnum("D4_E")]
        Discount4Editable,

        [ValvaRexValue("D5_E")]
        [EnumMember(Value = "D5_E")]
        [System.Xml.Serialization.XmlEnum("D5_E")]
        Discount5Editable,

        [ValvaRexValue("QT_E")]
        [EnumMember(Value = "QT_E")]
        [System.Xml.Serialization.XmlEnum("QT_E")]
        QuantityEditable,

        [ValvaRexValue("UM_E")]
        [EnumMember(Value = "UM_E")]
        [System.Xml.Serialization.XmlEnum("UM_E")]
        UmEditable,

        [ValvaRexValue("FP_E")]
        [EnumMember(Value = "FP_E")]
        [System.Xml.Serialization.XmlEnum("FP_E")]
        FinalPriceEditable,

        [ValvaRexValue("FD_E")]
        [EnumMember(Value = "FD_E")]
        [System.Xml.Serialization.XmlEnum("FD_E")]
        FinalDiscountEditable,

        [ValvaRexValue("SB_E")]
        [EnumMember(Value = "SB_E")]
        [System.Xml.Serialization.XmlEnum("SB_E")]
        SubtotalEditable,

        [ValvaRexValue("VT_E")]
        [EnumMember(Value = "VT_E")]
        [System.Xml.Serialization.XmlEnum("VT_E")]
        VatEditable,

        /// <summary>
        /// TotalEditable is the last member, at 30. In ParamXml this block is followed by
        /// VARIABLE_REF and further codes, so text from those later ParamXml codes has no member in
        /// this enum.
        /// </summary>
        [ValvaRexValue("PT_E")]
        [EnumMember(Value = "PT_E")]
        [System.Xml.Serialization.XmlEnum("PT_E")]
        TotalEditable,
    }
}
