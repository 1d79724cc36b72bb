/*
 * Defines, in one flat list, the lower-case strings "params" and "version", parameter codes, and
 * some value codes. The parameter codes carry the same strings as their namesakes in
 * ParamTypesConstants. SUM through CONFIRMED_AGENDA_COUNT repeat the formula codes, and HIDDEN,
 * READ_ONLY and EDITABLE repeat the GUI mode codes.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class ParamXmlConstants
    {
        /// <summary>
        /// Lower case, unlike the upper-case codes below, so exact-case matching must use these
        /// spellings.
        /// </summary>
        public const string Params = "params";
        public const string Version = "version";
        public const string Lines = "LINES";
        public const string AllowScan = "ALLOW_SCAN";
        public const string ValueBeside = "VALUE_BESIDE";
        public const string UsageMode = "MODE";
        public const string DescriptionVisible = "DS_V";
        public const string BarcodeVisible = "BR_V";
        public const string PriceVisible = "PR_V";
        public const string Discount1Visible = "D1_V";
        public const string Discount2Visible = "D2_V";
        public const string Discount3Visible = "D3_V";
        public const string Discount4Visible = "D4_V";
        public const string Discount5Visible = "D5_V";
        public const string QuantityVisible = "QT_V";
        public const string UmVisible = "UM_V";
        public const string FinalPriceVisible = "FP_V";
        public const string FinalDiscountVisible = "FD_V";
        public const string SubtotalVisible = "SB_V";
        public const string VatVisible = "VT_V";
        public const string TotalVisible = "PT_V";
        public const string DescriptionEditable = "DS_E";
        public const string BarcodeEditable = "BR_E";
        public const string PriceEditable = "PR_E";
        public const string Discount1Editable = "D1_E";
        public const string Discount2Editable = "D2_E";
        public const string Discount3Editable = "D3_E";
        public const string Discount4Editable = "D4_E";
        public const string Discount5Editable = "D5_E";
        public const string QuantityEditable = "QT_E";
        public const string UmEditable = "UM_E";
        public const string FinalPriceEditable = "FP_E";
        public const string FinalDiscountEditable = "FD_E";
        public const string SubtotalEditable = "SB_E";
        public const string VatEditable = "VT_E";
        public const string TotalEditable = "PT_E";
        public const string VariableReference = "VARIABLE_REF";
        public const string VariableNameReference = "VARIABLE_NAME_REF";
        public const string VariableKeyReference = "VARIABLE_KEY_REF";
        public const string Formula = "FORMULA";
        public const string StepReference = "STEP_REF";
        public const string FreeList = "FREE_LIST";
        public const string GuiMode = "GUI_MODE";
        /// <summary>
        /// Named DateTimeMode here but equal to ParamTypesConstants.DateTimePickerMode.
        /// </summary>
        public const string DateTimeMode = "DATETIME_PICKER_MODE";
        public const string IsRecomputingEnabler = "IS_RECOMPUTING_ENABLER";
        /// <summary>
        /// Value codes start here: the aggregates equal the strings in FormulaValuesConstants and
        /// the GUI modes equal those in GuiModeValuesConstants.
        /// </summary>
        public const string Sum = "SUM";
        public const string Min = "MIN";
        public const string Max = "MAX";
        public const string Avg = "AVG";
        public const string Count = "COUNT";
        public const string Hidden = "HIDDEN";
        public const string ReadOnly = "READ_ONLY";
        public const string Editable = "EDITABLE";
        public const string AgendaCount = "AGENDA_COUNT";
        public const string ExtraCount = "EXTRA_COUNT";
        /// <summary>
        /// Referenced as ConfirmedAgendaCOunt; its string equals
        /// FormulaValuesConstants.ConfirmedAgendaCount.
        /// </summary>
        public const string ConfirmedAgendaCOunt = "CONFIRMED_AGENDA_COUNT";
    }
}
