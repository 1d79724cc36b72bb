/*
 * Gathers in one class the parameter-name codes that the narrower parameter-type classes split by
 * input kind. Every code of the Text, Label, Product, RepeaterFormula, FreeList, DateTimePicker
 * and UserListSearcher parameter-type classes appears here with the same string. It also adds
 * names found in none of them, such as GUI_MODE, InfoVisibilitySettings, DEFAULT_VALUE_TYPE,
 * FORMULA_TYPE and IS_AUTO_COMPILING. Because C# compares these strings by value, a code edited
 * here but not in its narrower class makes the two disagree.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class ParamTypesConstants
    {
        /// <summary>
        /// LINES, ALLOW_SCAN and ALLOW_PRINT match TextParamTypesConstants.
        /// </summary>
        public const string Lines = "LINES";
        public const string AllowScan = "ALLOW_SCAN";
        public const string AllowPrint = "ALLOW_PRINT";
        /// <summary>
        /// Same string as LabelParamTypesConstants.ValueBeside.
        /// </summary>
        public const string ValueBeside = "VALUE_BESIDE";
        /// <summary>
        /// UsageMode's code is the short MODE. The product codes that follow pair a two-letter
        /// prefix with _V or _E, and that prefix does not always echo the constant name:
        /// TotalVisible is PT_V and FinalPriceVisible is FP_V. Look codes up here rather than
        /// deriving them from names.
        /// </summary>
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
        /// <summary>
        /// Each Editable code reuses its Visible prefix with _E, in the same field order as the
        /// visible list above; for example, PriceVisible PR_V pairs with PriceEditable PR_E.
        /// </summary>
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
        /// <summary>
        /// These five reference and formula codes match RepeaterFormulaParamTypesConstants. FORMULA
        /// is also the string of ImplementationTypesConstants.Formula and
        /// ParamXmlConstants.Formula.
        /// </summary>
        public const string VariableReference = "VARIABLE_REF";
        public const string VariableNameReference = "VARIABLE_NAME_REF";
        public const string VariableKeyReference = "VARIABLE_KEY_REF";
        public const string Formula = "FORMULA";
        public const string StepReference = "STEP_REF";
        public const string FreeList = "FREE_LIST";
        /// <summary>
        /// GUI_MODE also appears in ParamXmlConstants, which additionally carries the HIDDEN,
        /// READ_ONLY and EDITABLE codes.
        /// </summary>
        public const string GuiMode = "GUI_MODE";
        /// <summary>
        /// Mixed case, unlike its neighbours; the string equals the constant name exactly.
        /// </summary>
        public const string InfoVisibilitySettings = "InfoVisibilitySettings";
        public const string DefaultValueType = "DEFAULT_VALUE_TYPE";
        /// <summary>
        /// Same string as DateTimePickerParamTypesConstants.DateTimeMode and
        /// ParamXmlConstants.DateTimeMode, under a different constant name.
        /// </summary>
        public const string DateTimePickerMode = "DATETIME_PICKER_MODE";
        public const string FormulaType = "FORMULA_TYPE";
        public const string IsRecomputingEnabler = "IS_RECOMPUTING_ENABLER";
        public const string IsAutoCompiling = "IS_AUTO_COMPILING";
        /// <summary>
        /// From here on, the codes match UserListSearcherParamTypesConstants one for one and in the
        /// same order.
        /// </summary>
        public const string IsUserListSearcherAutoValue = "IS_USER_LIST_SEARCHER_AUTO_VALUE";
        /// <summary>
        /// List-searcher codes take the field name upper-cased plus _V for visible and _S for
        /// searchable; for example, Text1 gives TEXT1_V and TEXT1_S. The code field instead uses
        /// CODE_V and CODE_S, although its field string is CD_CODE.
        /// </summary>
        public const string UserListSearcherCodeVisible = "CODE_V";
        public const string Text1Visible = "TEXT1_V";
        public const string Text2Visible = "TEXT2_V";
        public const string Text3Visible = "TEXT3_V";
        public const string Numeric1Visible = "NUMERIC1_V";
        public const string Numeric2Visible = "NUMERIC2_V";
        public const string Numeric3Visible = "NUMERIC3_V";
        public const string Integer1Visible = "INTEGER1_V";
        public const string Integer2Visible = "INTEGER2_V";
        public const string Integer3Visible = "INTEGER3_V";
        public const string Date1Visible = "DATE1_V";
        public const string Date2Visible = "DATE2_V";
        public const string Date3Visible = "DATE3_V";
        public const string Bit1Visible = "BIT1_V";
        public const string Bit2Visible = "BIT2_V";
        public const string Bit3Visible = "BIT3_V";
        /// <summary>
        /// Searchable codes follow the same field order as the visible ones, swapping the _V suffix
        /// for _S.
        /// </summary>
        public const string UserListSearcherCodeSearchable = "CODE_S";
        public const string Text1Searchable = "TEXT1_S";
        public const string Text2Searchable = "TEXT2_S";
        public const string Text3Searchable = "TEXT3_S";
        public const string Numeric1Searchable = "NUMERIC1_S";
        public const string Numeric2Searchable = "NUMERIC2_S";
        public const string Numeric3Searchable = "NUMERIC3_S";
        public const string Integer1Searchable = "INTEGER1_S";
        public const string Integer2Searchable = "INTEGER2_S";
        public const string Integer3Searchable = "INTEGER3_S";
        public const string Date1Searchable = "DATE1_S";
        public const string Date2Searchable = "DATE2_S";
        public const string Date3Searchable = "DATE3_S";
        public const string Bit1Searchable = "BIT1_S";
        public const string Bit2Searchable = "BIT2_S";
        public const string Bit3Searchable = "BIT3_S";
    }
}
