/*
 * Carries the raw settings of one model variable as read from a "params" XML element, with each
 * property bound to the same element name for both DataContractSerializer and XmlSerializer. The
 * per-kind parameter classes in this namespace receive a Params in MapValues and copy out only the
 * settings their kind uses, applying their own fallbacks for unset values. Two computed getters
 * turn the stored LINES text and MODE number into typed values and are not serialized themselves.
 * FromParametersList parses semicolon-separated key=value text, and ProductParams feeds it
 * InfoVisibilitySettings to read extra visibility switches.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Conditions;

#endregion

namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    /// <summary>
    /// Both attribute sets use an empty namespace and the root name params. XmlSerializer runs the
    /// constructor, so the initializers below supply the defaults for absent elements;
    /// DataContractSerializer creates the object without running them, so absent members there stay
    /// false, null or zero.
    /// </summary>
    [DataContract(Name = "params", Namespace = "")]
    [XmlRoot(ElementName = "params", Namespace = "")]
    public class Params
    {
        /// <summary>
        /// Kept as text and read as a number only through NumberOfLinesInteger, where the initial
        /// "1" gives 1.
        /// </summary>
        [DataMember(Name = "LINES")]
        [XmlElement("LINES")]
        public string NumberOfLines { get; set; } = "1";

        /// <summary>
        /// The _V flags from here to PT_V decide whether each product column is shown; each starts
        /// true, and ProductParams copies them one for one into ProductParamsVisibility, with BR_V
        /// landing on IsVisibleSerialNumber and CD_V on IsVisibleErpCode.
        /// </summary>
        [DataMember(Name = "CD_V")]
        [XmlElement("CD_V")]
        public bool ProductCodeVisible { get; set; } = true;

        [DataMember(Name = "DS_V")]
        [XmlElement("DS_V")]
        public bool DescriptionVisible { get; set; } = true;

        [DataMember(Name = "BR_V")]
        [XmlElement("BR_V")]
        public bool BarcodeVisible { get; set; } = true;

        [DataMember(Name = "PR_V")]
        [XmlElement("PR_V")]
        public bool PriceVisible { get; set; } = true;

        [DataMember(Name = "D1_V")]
        [XmlElement("D1_V")]
        public bool Discount1Visible { get; set; } = true;

        [DataMember(Name = "D2_V")]
        [XmlElement("D2_V")]
        public bool Discount2Visible { get; set; } = true;

        [DataMember(Name = "D3_V")]
        [XmlElement("D3_V")]
        public bool Discount3Visible { get; set; } = true;

        [DataMember(Name = "D4_V")]
        [XmlElement("D4_V")]
        public bool Discount4Visible { get; set; } = true;

        [DataMember(Name = "D5_V")]
        [XmlElement("D5_V")]
        public bool Discount5Visible { get; set; } = true;

        [DataMember(Name = "QT_V")]
        [XmlElement("QT_V")]
        public bool QuantityVisible { get; set; } = true;

        [DataMember(Name = "UM_V")]
        [XmlElement("UM_V")]
        public bool UmVisible { get; set; } = true;

        [DataMember(Name = "FP_V")]
        [XmlElement("FP_V")]
        public bool FinalPriceVisible { get; set; } = true;

        [DataMember(Name = "FD_V")]
        [XmlElement("FD_V")]
        public bool FinalDiscountVisible { get; set; } = true;

        [DataMember(Name = "SB_V")]
        [XmlElement("SB_V")]
        public bool SubtotalVisible { get; set; } = true;

        [DataMember(Name = "VT_V")]
        [XmlElement("VT_V")]
        public bool VatVisible { get; set; } = true;

        [DataMember(Name = "PT_V")]
        [XmlElement("PT_V")]
        public bool TotalVisible { get; set; } = true;

        /// <summary>
        /// The _E flags mirror the _V set for whether each product column can be edited, also
        /// starting true; ProductParams copies them into ProductParamsEditability under IsEnabled
        /// names.
        /// </summary>
        [DataMember(Name = "CD_E")]
        [XmlElement("CD_E")]
        public bool ProductCodeEditable { get; set; } = true;

        [DataMember(Name = "DS_E")]
        [XmlElement("DS_E")]
        public bool DescriptionEditable { get; set; } = true;

        [DataMember(Name = "BR_E")]
        [XmlElement("BR_E")]
        public bool BarcodeEditable { get; set; } = true;

        [DataMember(Name = "PR_E")]
        [XmlElement("PR_E")]
        public bool PriceEditable { get; set; } = true;

        [DataMember(Name = "D1_E")]
        [XmlElement("D1_E")]
        public bool Discount1Editable { get; set; } = true;

        [DataMember(Name = "D2_E")]
        [XmlElement("D2_E")]
        public bool Discount2Editable { get; set; } = true;

        [DataMember(Name = "D3_E")]
        [XmlElement("D3_E")]
        public bool Discount3Editable { get; set; } = true;

        [DataMember(Name = "D4_E")]
        [XmlElement("D4_E")]
        public bool Discount4Editable { get; set; } = true;

        [DataMember(Name = "D5_E")]
        [XmlElement("D5_E")]
        public bool Discount5Editable { get; set; } = true;

        [DataMember(Name = "QT_E")]
        [XmlElement("QT_E")]
        public bool QuantityEditable { get; set; } = true;

        [DataMember(Name = "UM_E")]
        [XmlElement("UM_E")]
        public bool UmEditable { get; set; } = true;

        [DataMember(Name = "FP_E")]
        [XmlElement("FP_E")]
        public bool FinalPriceEditable { get; set; } = true;

        [DataMember(Name = "FD_E")]
        [XmlElement("FD_E")]
        public bool FinalDiscountEditable { get; set; } = true;

        [DataMember(Name = "SB_E")]
        [XmlElement("SB_E")]
        public bool SubtotalEditable { get; set; } = true;

        [DataMember(Name = "VT_E")]
        [XmlElement("VT_E")]
        public bool VatEditable { get; set; } = true;

        [DataMember(Name = "PT_E")]
        [XmlElement("PT_E")]
        public bool TotalEditable { get; set; } = true;

        [DataMember(Name = "ALLOW_SCAN")]
        [XmlElement("ALLOW_SCAN")]
        public bool AllowScan { get; set; }

        [DataMember(Name = "ALLOW_PRINT")]
        [XmlElement("ALLOW_PRINT")]
        public bool AllowPrint { get; set; }

        /// <summary>
        /// Raw MODE number, read through ProductUsageMode so that a missing element stays null
        /// instead of becoming a zero mode.
        /// </summary>
        [DataMember(Name = "MODE")]
        [XmlElement("MODE")]
        public int? ProductUsageModeInt { get; set; }

        /// <summary>
        /// Parses NumberOfLines on every read: null or empty gives 1, "3" gives 3, and text that is
        /// not a whole number in Int32 range makes Convert.ToInt32 throw FormatException or
        /// OverflowException. Being get-only and without DataMember, it is never serialized.
        /// </summary>
        public int NumberOfLinesInteger
        {
            get
            {
                if (!string.IsNullOrEmpty(NumberOfLines))
                {
                    return Convert.ToInt32(NumberOfLines);
                }

                return 1;
            }
        }

        /// <summary>
        /// Casts the stored integer straight to ProductModes without checking that a member with
        /// that value exists, so any number passes through; an absent MODE yields null.
        /// </summary>
        public ProductModes? ProductUsageMode
        {
            get
            {
                if (ProductUsageModeInt != null)
                {
                    return (ProductModes) ProductUsageModeInt.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// All three references are stored as text; RepeaterFormulaVariableLinkedParams converts
        /// VARIABLE_REF to an int and copies the name and key references unchanged.
        /// </summary>
        [DataMember(Name = "VARIABLE_REF")]
        [XmlElement("VARIABLE_REF")]
        public string VariableReference { get; set; }

        [DataMember(Name = "VARIABLE_NAME_REF")]
        [XmlElement("VARIABLE_NAME_REF")]
        public string VariableNameReference { get; set; }

        [DataMember(Name = "VARIABLE_KEY_REF")]
        [XmlElement("VARIABLE_KEY_REF")]
        public string VariableKeyReference { get; set; }

        /// <summary>
        /// Nullable so a missing FORMULA reads as null; both repeater formula classes read .Value
        /// and so throw InvalidOperationException when it is absent.
        /// </summary>
        [DataMember(Name = "FORMULA")]
        [XmlElement("FORMULA")]
        public FormulaValues? Formula { get; set; }

        [DataMember(Name = "STEP_REF")]
        [XmlElement("STEP_REF")]
        public int StepReference { get; set; }

        [DataMember(Name = "FREE_LIST")]
        [XmlElement("FREE_LIST")]
        public string FreeList { get; set; }

        /// <summary>
        /// Left null when absent; each mapping class that reads it replaces null with
        /// GuiModeValues.Editable.
        /// </summary>
        [DataMember(Name = "GUI_MODE")]
        [XmlElement("GUI_MODE")]
        public GuiModeValues? GuiMode { get; set; }

        /// <summary>
        /// Holds key=value pairs separated by semicolons, possibly HTML-encoded; ProductParams
        /// parses it with FromParametersList and reads the Documents, Infos and Categories keys as
        /// booleans.
        /// </summary>
        [DataMember(Name = "InfoVisibilitySettings")]
        [XmlElement("InfoVisibilitySettings")]
        public string InfoVisibilitySettings { get; set; }

        [DataMember(Name = "DEFAULT_VALUE_TYPE")]
        [XmlElement("DEFAULT_VALUE_TYPE")]
        public string DefaultValueType { get; set; }

        [DataMember(Name = "DATETIME_PICKER_MODE")]
        [XmlElement("DATETIME_PICKER_MODE")]
        public DateTimePickerModeValues? DateTimePickerMode { get; set; }

        [DataMember(Name = "FORMULA_TYPE")]
        [XmlElement("FORMULA_TYPE")]
        public FormulaTypeValues? FormulaType { get; set; }

        [DataMember(Name = "IS_RECOMPUTING_ENABLER")]
        [XmlElement("IS_RECOMPUTING_ENABLER")]
        public bool IsRecomputingEnabler { get; set; }

        [DataMember(Name = "IS_USER_LIST_SEARCHER_AUTO_VALUE")]
        [XmlElement("IS_USER_LIST_SEARCHER_AUTO_VALUE")]
        public bool IsUserListSearcherAutoValue { get; set; }

        /// <summary>
        /// From CODE_V to BIT3_V the flags choose which code, text, numeric, integer, date and bit
        /// fields are shown; unlike the product flags above they have no initializer and start
        /// false.
        /// </summary>
        [DataMember(Name = "CODE_V")]
        [XmlElement("CODE_V")]
        public bool UserListSearcherCodeVisible { get; set; }

        [DataMember(Name = "TEXT1_V")]
        [XmlElement("TEXT1_V")]
        public bool Text1Visible { get; set; }

        [DataMember(Name = "TEXT2_V")]
        [XmlElement("TEXT2_V")]
        public bool Text2Visible { get; set; }

        [DataMember(Name = "TEXT3_V")]
        [XmlElement("TEXT3_V")]
        public bool Text3Visible { get; set; }

        [DataMember(Name = "NUMERIC1_V")]
        [XmlElement("NUMERIC1_V")]
        public bool Numeric1Visible { get; set; }

        [DataMember(Name = "NUMERIC2_V")]
        [XmlElement("NUMERIC2_V")]
        public bool Numeric2Visible { get; set; }

        [DataMember(Name = "NUMERIC3_V")]
        [XmlElement("NUMERIC3_V")]
        public bool Numeric3Visible { get; set; }

        [DataMember(Name = "INTEGER1_V")]
        [XmlElement("INTEGER1_V")]
        public bool Integer1Visible { get; set; }

        [DataMember(Name = "INTEGER2_V")]
        [XmlElement("INTEGER2_V")]
        public bool Integer2Visible { get; set; }

        [DataMember(Name = "INTEGER3_V")]
        [XmlElement("INTEGER3_V")]
        public bool Integer3Visible { get; set; }

        [DataMember(Name = "DATE1_V")]
        [XmlElement("DATE1_V")]
        public bool Date1Visible { get; set; }

        [DataMember(Name = "DATE2_V")]
        [XmlElement("DATE2_V")]
        public bool Date2Visible { get; set; }

        [DataMember(Name = "DATE3_V")]
        [XmlElement("DATE3_V")]
        public bool Date3Visible { get; set; }

        [DataMember(Name = "BIT1_V")]
        [XmlElement("BIT1_V")]
        public bool Bit1Visible { get; set; }

        [DataMember(Name = "BIT2_V")]
        [XmlElement("BIT2_V")]
        public bool Bit2Visible { get; set; }

        [DataMember(Name = "BIT3_V")]
        [XmlElement("BIT3_V")]
        public bool Bit3Visible { get; set; }
        

        /// <summary>
        /// The _S flags pair field by field with the _V flags above, marking which fields can be
        /// searched; they also start false.
        /// </summary>
        [DataMember(Name = "CODE_S")]
        [XmlElement("CODE_S")]
        public bool UserListSearcherCodeSearchable { get; set; }

        [DataMember(Name = "TEXT1_S")]
        [XmlElement("TEXT1_S")]
        public bool Text1Searchable { get; set; }

        [DataMember(Name = "TEXT2_S")]
        [XmlElement("TEXT2_S")]
        public bool Text2Searchable { get; set; }

        [DataMember(Name = "TEXT3_S")]
        [XmlElement("TEXT3_S")]
        public bool Text3Searchable { get; set; }

        [DataMember(Name = "NUMERIC1_S")]
        [XmlElement("NUMERIC1_S")]
        public bool Numeric1Searchable { get; set; }

        [DataMember(Name = "NUMERIC2_S")]
        [XmlElement("NUMERIC2_S")]
        public bool Numeric2Searchable { get; set; }

        [DataMember(Name = "NUMERIC3_S")]
        [XmlElement("NUMERIC3_S")]
        public bool Numeric3Searchable { get; set; }

        [DataMember(Name = "INTEGER1_S")]
        [XmlElement("INTEGER1_S")]
        public bool Integer1Searchable { get; set; }

        [DataMember(Name = "INTEGER2_S")]
        [XmlElement("INTEGER2_S")]
        public bool Integer2Searchable { get; set; }

        [DataMember(Name = "INTEGER3_S")]
        [XmlElement("INTEGER3_S")]
        public bool Integer3Searchable { get; set; }

        [DataMember(Name = "DATE1_S")]
        [XmlElement("DATE1_S")]
        public bool Date1Searchable { get; set; }

        [DataMember(Name = "DATE2_S")]
        [XmlElement("DATE2_S")]
        public bool Date2Searchable { get; set; }

        [DataMember(Name = "DATE3_S")]
        [XmlElement("DATE3_S")]
        public bool Date3Searchable { get; set; }

        [DataMember(Name = "BIT1_S")]
        [XmlElement("BIT1_S")]
        public bool Bit1Searchable { get; set; }

        [DataMember(Name = "BIT2_S")]
        [XmlElement("BIT2_S")]
        public bool Bit2Searchable { get; set; }

        [DataMember(Name = "BIT3_S")]
        [XmlElement("BIT3_S")]
        public bool Bit3Searchable { get; set; }
        

        /// <summary>
        /// Turns text such as "Documents=true; Infos = false" into a dictionary of trimmed keys and
        /// values, here Documents to "true" and Infos to "false". Keys compare case-sensitively
        /// because the dictionary uses the default string comparer.
        /// </summary>
        public static IDictionary<string, string> FromParametersList(string parametersList)
        {
            // A null argument is rejected here, before HtmlDecode or Split is called on it.
            Condition.Requires(parametersList, nameof(parametersList)).IsNotNull();

            // Decoding runs before splitting, so an entity such as &amp; becomes its character
            // first, and an encoded semicolon or equals sign then acts as a separator.
            parametersList = WebUtility.HtmlDecode(parametersList);

            var result = new Dictionary<string, string>();

            // Empty segments, such as the one after a trailing semicolon, come out as empty
            // strings and are dropped below because they hold no equals sign.
            var param = parametersList.Split(';');

            if (param == null)
            {
                return result;
            }

            if (param.Length == 0)
            {
                return result;
            }

            foreach (var keyValuePair in param)
            {
                // The split stops after the first equals sign, so "a=b=c" gives key a and value
                // b=c; a segment with no equals sign yields one element and is skipped, while "=x"
                // yields an empty key.
                var arr = keyValuePair.Split(new[] {'='}, 2);
                if (arr.Length == 2)
                {
                    string key = arr[0];
                    string value = arr[1];

                    // Trimming happens before insertion, so " Documents" and "Documents" collide;
                    // a key that repeats after trimming makes Dictionary.Add throw
                    // ArgumentException and nothing is returned.
                    result.Add(key.Trim(), value.Trim());
                }
            }
            
            // Empty input, or input with no equals sign anywhere, returns an empty dictionary
            // rather than null.
            return result;
        }
    }
}
