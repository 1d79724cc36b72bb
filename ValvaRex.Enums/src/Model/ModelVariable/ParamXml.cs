/*
 * Binds each of 56 parameter identifiers to a fixed text code, so that JSON through the
 * StringEnumConverter, data-contract serialization and XmlSerializer all write the code rather
 * than the member name or its number. The members carry no explicit numbers, so they take 0 to 55
 * in declaration order. Any code that stores or casts the numeric value depends on that order
 * staying put. They fall into groups: settings, flags ending _V and _E, reference and mode codes,
 * formula aggregates, edit states and counters. Many of these codes also appear in
 * ProductParamTypes and RepeaterFormulaParamTypes, but at different numbers there.
 */
using System;
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Every member carries the same text code in three attributes: ValvaRexValue, EnumMember for
    /// data-contract and for Newtonsoft's StringEnumConverter, and XmlEnum for XmlSerializer.
    /// Change all three together, or one format will write a code that another cannot read back.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ParamXml")]
    public enum ParamXml
    {

        #region HTML Panel attributes
        /// <summary>
        /// Params is 0, so it is also the default of any unset ParamXml field, which therefore
        /// serializes as "params". Params and Version are the only members with lowercase codes,
        /// and every later code is uppercase, so their text is written as "params" and "version",
        /// never as "PARAMS" or "VERSION".
        /// </summary>
        [ValvaRexValue("params")]
        [EnumMember(Value = "params")]
        [System.Xml.Serialization.XmlEnum("params")]
        Params,

        [ValvaRexValue("version")]
        [EnumMember(Value = "version")]
        [System.Xml.Serialization.XmlEnum("version")]
        Version,

        [ValvaRexValue("LINES")]
        [EnumMember(Value = "LINES")]
        [System.Xml.Serialization.XmlEnum("LINES")]
        Lines,

        [ValvaRexValue("ALLOW_SCAN")]
        [EnumMember(Value = "ALLOW_SCAN")]
        [System.Xml.Serialization.XmlEnum("ALLOW_SCAN")]
        AllowScan,

        [ValvaRexValue("VALUE_BESIDE")]
        [EnumMember(Value = "VALUE_BESIDE")]
        [System.Xml.Serialization.XmlEnum("VALUE_BESIDE")]
        ValueBeside,

        /// <summary>
        /// Member name and code need not match: the serializers write UsageMode as "MODE", while
        /// UsageMode.ToString() still returns "UsageMode". This member is 5 here but 0 in
        /// ProductParamTypes, which uses the same code.
        /// </summary>
        [ValvaRexValue("MODE")]
        [EnumMember(Value = "MODE")]
        [System.Xml.Serialization.XmlEnum("MODE")]
        UsageMode,

        /// <summary>
        /// The fifteen codes from DS_V to PT_V end in _V, and the fifteen from DS_E to PT_E end in
        /// _E, with the same two-letter prefixes in the same order. Matching pairs therefore sit 15
        /// apart: DescriptionVisible is 6 and DescriptionEditable is 21.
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
        /// This block keeps the prefix order of the _V block: DS, BR, PR, D1 to D5, QT, UM, FP, FD,
        /// SB, VT, PT. Adding a flag to one block but not the other shifts the 15-step offset
        /// between matching pairs.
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

        [ValvaRexValue("PT_E")]
        [EnumMember(Value = "PT_E")]
        [System.Xml.Serialization.XmlEnum("PT_E")]
        TotalEditable,


        /// <summary>
        /// VARIABLE_REF through STEP_REF are numbered 36 to 40 here. They are the same five codes
        /// and names as in RepeaterFormulaParamTypes, where they are 0 to 4. So
        /// (ParamXml)(int)RepeaterFormulaParamTypes.VariableReference is Params, not
        /// VariableReference, while converting by code or by name lands on the matching member.
        /// </summary>
        [ValvaRexValue("VARIABLE_REF")]
        [EnumMember(Value = "VARIABLE_REF")]
        [System.Xml.Serialization.XmlEnum("VARIABLE_REF")]
        VariableReference,

        [ValvaRexValue("VARIABLE_NAME_REF")]
        [EnumMember(Value = "VARIABLE_NAME_REF")]
        [System.Xml.Serialization.XmlEnum("VARIABLE_NAME_REF")]
        VariableNameReference,

        [ValvaRexValue("VARIABLE_KEY_REF")]
        [EnumMember(Value = "VARIABLE_KEY_REF")]
        [System.Xml.Serialization.XmlEnum("VARIABLE_KEY_REF")]
        VariableKeyReference,

        /// <summary>
        /// The code FORMULA on this member is separate from the five aggregate codes in the Formula
        /// region below; a region directive only groups lines and writes nothing into the enum.
        /// </summary>
        [ValvaRexValue("FORMULA")]
        [EnumMember(Value = "FORMULA")]
        [System.Xml.Serialization.XmlEnum("FORMULA")]
        Formula,

        [ValvaRexValue("STEP_REF")]
        [EnumMember(Value = "STEP_REF")]
        [System.Xml.Serialization.XmlEnum("STEP_REF")]
        StepReference,

        [ValvaRexValue("FREE_LIST")]
        [EnumMember(Value = "FREE_LIST")]
        [System.Xml.Serialization.XmlEnum("FREE_LIST")]
        FreeList,

        [ValvaRexValue("GUI_MODE")]
        [EnumMember(Value = "GUI_MODE")]
        [System.Xml.Serialization.XmlEnum("GUI_MODE")]
        GuiMode,

        [ValvaRexValue("DATETIME_PICKER_MODE")]
        [EnumMember(Value = "DATETIME_PICKER_MODE")]
        [System.Xml.Serialization.XmlEnum("DATETIME_PICKER_MODE")]
        DateTimeMode,

        [ValvaRexValue("IS_RECOMPUTING_ENABLER")]
        [EnumMember(Value = "IS_RECOMPUTING_ENABLER")]
        [System.Xml.Serialization.XmlEnum("IS_RECOMPUTING_ENABLER")]
        IsRecomputingEnabler,

        #endregion

        #region Formula

        /// <summary>
        /// Sum to Count take 45 to 49. Region markers do not reset numbering, so these continue
        /// straight after IsRecomputingEnabler at 44.
        /// </summary>
        [ValvaRexValue("SUM")]
        [EnumMember(Value = "SUM")]
        [System.Xml.Serialization.XmlEnum("SUM")]
        Sum,

        [ValvaRexValue("MIN")]
        [EnumMember(Value = "MIN")]
        [System.Xml.Serialization.XmlEnum("MIN")]
        Min,

        [ValvaRexValue("MAX")]
        [EnumMember(Value = "MAX")]
        [System.Xml.Serialization.XmlEnum("MAX")]
        Max,

        [ValvaRexValue("AVG")]
        [EnumMember(Value = "AVG")]
        [System.Xml.Serialization.XmlEnum("AVG")]
        Avg,

        [ValvaRexValue("COUNT")]
        [EnumMember(Value = "COUNT")]
        [System.Xml.Serialization.XmlEnum("COUNT")]
        Count,
        #endregion



        /// <summary>
        /// Hidden, ReadOnly and Editable lie outside any region, at 50 to 52. Their codes are whole
        /// words, so they never collide with the two-letter _E flags such as DS_E.
        /// </summary>
        [ValvaRexValue("HIDDEN")]
        [EnumMember(Value = "HIDDEN")]
        [System.Xml.Serialization.XmlEnum("HIDDEN")]
        Hidden,

        [ValvaRexValue("READ_ONLY")]
        [EnumMember(Value = "READ_ONLY")]
        [System.Xml.Serialization.XmlEnum("READ_ONLY")]
        ReadOnly,

        [ValvaRexValue("EDITABLE")]
        [EnumMember(Value = "EDITABLE")]
        [System.Xml.Serialization.XmlEnum("EDITABLE")]
        Editable,

        /// <summary>
        /// AGENDA_COUNT, EXTRA_COUNT and CONFIRMED_AGENDA_COUNT end in _COUNT like the aggregate
        /// COUNT, but each is its own string, so no two members of this enum write the same text.
        /// </summary>
        [ValvaRexValue("AGENDA_COUNT")]
        [EnumMember(Value = "AGENDA_COUNT")]
        [System.Xml.Serialization.XmlEnum("AGENDA_COUNT")]
        AgendaCount,

        [ValvaRexValue("EXTRA_COUNT")]
        [EnumMember(Value = "EXTRA_COUNT")]
        [System.Xml.Serialization.XmlEnum("EXTRA_COUNT")]
        ExtraCount,

        /// <summary>
        /// ConfirmedAgendaCOunt is the last member, numbered 55. Its serialized form comes only
        /// from the attributes, so it is written as CONFIRMED_AGENDA_COUNT whatever the member's
        /// own spelling. C# allows the trailing comma, so a member can be appended after it without
        /// editing this line.
        /// </summary>
        [ValvaRexValue("CONFIRMED_AGENDA_COUNT")]
        [EnumMember(Value ="CONFIRMED_AGENDA_COUNT")]
        [System.Xml.Serialization.XmlEnum("CONFIRMED_AGENDA_COUNT")]
        ConfirmedAgendaCOunt,
    }
}
