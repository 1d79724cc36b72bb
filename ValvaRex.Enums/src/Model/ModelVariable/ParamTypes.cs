/*
 * Defines the fixed set of parameter keys for a model variable, mapping each key to the string
 * code that is written to JSON, DataContract and XML output. Because StringEnumConverter is set on
 * the type, Json.NET reads and writes that code, not the member's integer. The DataContract Name
 * fixes the contract name as ParamTypes. Members fall into groups: general settings, visible (_V)
 * and editable (_E) flags for line columns, reference and formula settings, and visible and
 * searchable (_S) flags for list searcher fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
	/// <summary>
	/// Each member carries the same code in three attributes: EnumMember for DataContract and for
	/// Json.NET's StringEnumConverter, XmlEnum for XmlSerializer, and ValvaRexValue. Keep all three
	/// identical, because a mismatch writes one code to JSON and another to XML for the same key.
	/// Member names can be renamed without touching saved data, but changing a code leaves
	/// previously stored values unreadable. No member has an explicit number, so integer values
	/// follow declaration order. Add new keys at the end so existing members keep their integers.
	/// </summary>
	[ValvaRexEnum]
	[DataContract(Name = "ParamTypes")]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum ParamTypes
	{
		/// <summary>
		/// Lines comes first, so its integer is 0 and default(ParamTypes) returns it. A field of
		/// this type that was never set therefore serializes as "LINES" and is not left empty.
		/// </summary>
		[EnumMember(Value = "LINES")]
		[XmlEnum("LINES")]
		[ValvaRexValue("LINES")]
		Lines,

		[EnumMember(Value = "ALLOW_SCAN")]
		[XmlEnum("ALLOW_SCAN")]
		[ValvaRexValue("ALLOW_SCAN")]
		AllowScan,

		[EnumMember(Value = "ALLOW_PRINT")]
		[XmlEnum("ALLOW_PRINT")]
		[ValvaRexValue("ALLOW_PRINT")]
		AllowPrint,

		[EnumMember(Value = "VALUE_BESIDE")]
		[XmlEnum("VALUE_BESIDE")]
		[ValvaRexValue("VALUE_BESIDE")]
		ValueBeside,

		/// <summary>
		/// The code is MODE, which is not made from the member name UsageMode, so upper-casing
		/// member names does not give their codes. Writing UsageMode to JSON produces "MODE", just
		/// as DescriptionVisible produces "DS_V".
		/// </summary>
		[EnumMember(Value = "MODE")]
		[XmlEnum("MODE")]
		[ValvaRexValue("MODE")]
		UsageMode,

		/// <summary>
		/// The visibility flags for line columns begin here at integer 5 and end at TotalVisible,
		/// integer 19. There are fifteen of them, and each code is a two-letter column prefix
		/// followed by _V.
		/// </summary>
		[EnumMember(Value = "DS_V")]
		[XmlEnum("DS_V")]
		[ValvaRexValue("DS_V")]
		DescriptionVisible,

		[EnumMember(Value = "BR_V")]
		[XmlEnum("BR_V")]
		[ValvaRexValue("BR_V")]
		BarcodeVisible,

		[EnumMember(Value = "PR_V")]
		[XmlEnum("PR_V")]
		[ValvaRexValue("PR_V")]
		PriceVisible,

		[EnumMember(Value = "D1_V")]
		[XmlEnum("D1_V")]
		[ValvaRexValue("D1_V")]
		Discount1Visible,

		[EnumMember(Value = "D2_V")]
		[XmlEnum("D2_V")]
		[ValvaRexValue("D2_V")]
		Discount2Visible,

		[EnumMember(Value = "D3_V")]
		[XmlEnum("D3_V")]
		[ValvaRexValue("D3_V")]
		Discount3Visible,

		[EnumMember(Value = "D4_V")]
		[XmlEnum("D4_V")]
		[ValvaRexValue("D4_V")]
		Discount4Visible,

		[EnumMember(Value = "D5_V")]
		[XmlEnum("D5_V")]
		[ValvaRexValue("D5_V")]
		Discount5Visible,

		[EnumMember(Value = "QT_V")]
		[XmlEnum("QT_V")]
		[ValvaRexValue("QT_V")]
		QuantityVisible,

		[EnumMember(Value = "UM_V")]
		[XmlEnum("UM_V")]
		[ValvaRexValue("UM_V")]
		UmVisible,

		[EnumMember(Value = "FP_V")]
		[XmlEnum("FP_V")]
		[ValvaRexValue("FP_V")]
		FinalPriceVisible,

		[EnumMember(Value = "FD_V")]
		[XmlEnum("FD_V")]
		[ValvaRexValue("FD_V")]
		FinalDiscountVisible,

		[EnumMember(Value = "SB_V")]
		[XmlEnum("SB_V")]
		[ValvaRexValue("SB_V")]
		SubtotalVisible,

		[EnumMember(Value = "VT_V")]
		[XmlEnum("VT_V")]
		[ValvaRexValue("VT_V")]
		VatVisible,

		[EnumMember(Value = "PT_V")]
		[XmlEnum("PT_V")]
		[ValvaRexValue("PT_V")]
		TotalVisible,

		/// <summary>
		/// The editable flags repeat the fifteen column prefixes of the visibility group in the
		/// same order, with _E instead of _V. Each editable member is therefore exactly 15 above
		/// its visible twin: DescriptionVisible is 5 and DescriptionEditable is 20, and
		/// TotalVisible is 19 and TotalEditable is 34.
		/// </summary>
		[EnumMember(Value = "DS_E")]
		[XmlEnum("DS_E")]
		[ValvaRexValue("DS_E")]
		DescriptionEditable,

		[EnumMember(Value = "BR_E")]
		[XmlEnum("BR_E")]
		[ValvaRexValue("BR_E")]
		BarcodeEditable,

		[EnumMember(Value = "PR_E")]
		[XmlEnum("PR_E")]
		[ValvaRexValue("PR_E")]
		PriceEditable,

		[EnumMember(Value = "D1_E")]
		[XmlEnum("D1_E")]
		[ValvaRexValue("D1_E")]
		Discount1Editable,

		[EnumMember(Value = "D2_E")]
		[XmlEnum("D2_E")]
		[ValvaRexValue("D2_E")]
		Discount2Editable,

		[EnumMember(Value = "D3_E")]
		[XmlEnum("D3_E")]
		[ValvaRexValue("D3_E")]
		Discount3Editable,

		[EnumMember(Value = "D4_E")]
		[XmlEnum("D4_E")]
		[ValvaRexValue("D4_E")]
		Discount4Editable,

		[EnumMember(Value = "D5_E")]
		[XmlEnum("D5_E")]
		[ValvaRexValue("D5_E")]
		Discount5Editable,

		[EnumMember(Value = "QT_E")]
		[XmlEnum("QT_E")]
		[ValvaRexValue("QT_E")]
		QuantityEditable,

		[EnumMember(Value = "UM_E")]
		[XmlEnum("UM_E")]
		[ValvaRexValue("UM_E")]
		UmEditable,

		[EnumMember(Value = "FP_E")]
		[XmlEnum("FP_E")]
		[ValvaRexValue("FP_E")]
		FinalPriceEditable,

		[EnumMember(Value = "FD_E")]
		[XmlEnum("FD_E")]
		[ValvaRexValue("FD_E")]
		FinalDiscountEditable,

		[EnumMember(Value = "SB_E")]
		[XmlEnum("SB_E")]
		[ValvaRexValue("SB_E")]
		SubtotalEditable,

		[EnumMember(Value = "VT_E")]
		[XmlEnum("VT_E")]
		[ValvaRexValue("VT_E")]
		VatEditable,

		[EnumMember(Value = "PT_E")]
		[XmlEnum("PT_E")]
		[ValvaRexValue("PT_E")]
		TotalEditable,

		/// <summary>
		/// The three reference keys take integers 35, 36 and 37. Their codes keep the short REF
		/// suffix, while the member names spell out Reference.
		/// </summary>
		[EnumMember(Value = "VARIABLE_REF")]
		[XmlEnum("VARIABLE_REF")]
		[ValvaRexValue("VARIABLE_REF")]
		VariableReference,

		[EnumMember(Value = "VARIABLE_NAME_REF")]
		[XmlEnum("VARIABLE_NAME_REF")]
		[ValvaRexValue("VARIABLE_NAME_REF")]
		VariableNameReference,

		[EnumMember(Value = "VARIABLE_KEY_REF")]
		[XmlEnum("VARIABLE_KEY_REF")]
		[ValvaRexValue("VARIABLE_KEY_REF")]
		VariableKeyReference,

		[EnumMember(Value = "FORMULA")]
		[XmlEnum("FORMULA")]
		[ValvaRexValue("FORMULA")]
		Formula,

		[EnumMember(Value = "STEP_REF")]
		[XmlEnum("STEP_REF")]
		[ValvaRexValue("STEP_REF")]
		StepReference,

		[EnumMember(Value = "FREE_LIST")]
		[XmlEnum("FREE_LIST")]
		[ValvaRexValue("FREE_LIST")]
		FreeList,

		[EnumMember(Value = "GUI_MODE")]
		[XmlEnum("GUI_MODE")]
		[ValvaRexValue("GUI_MODE")]
		GuiMode,

		/// <summary>
		/// This is the only member whose code is the member name itself in mixed case rather than
		/// an upper-case code. XML input must spell it exactly like this, because XmlSerializer
		/// matches XmlEnum text exactly.
		/// </summary>
		[EnumMember(Value = "InfoVisibilitySettings")]
		[XmlEnum("InfoVisibilitySettings")]
		[ValvaRexValue("InfoVisibilitySettings")]
		InfoVisibilitySettings,

		[EnumMember(Value = "DEFAULT_VALUE_TYPE")]
		[XmlEnum("DEFAULT_VALUE_TYPE")]
		[ValvaRexValue("DEFAULT_VALUE_TYPE")]
		DefaultValueType,

		[EnumMember(Value = "DATETIME_PICKER_MODE")]
		[XmlEnum("DATETIME_PICKER_MODE")]
		[ValvaRexValue("DATETIME_PICKER_MODE")]
		DateTimePickerMode,

		[EnumMember(Value = "FORMULA_TYPE")]
		[XmlEnum("FORMULA_TYPE")]
		[ValvaRexValue("FORMULA_TYPE")]
		FormulaType,

		/// <summary>
		/// Integers 46, 47 and 48 hold the three keys whose codes begin with IS_. These codes are
		/// the member names in upper case with underscores added.
		/// </summary>
		[EnumMember(Value = "IS_RECOMPUTING_ENABLER")]
		[XmlEnum("IS_RECOMPUTING_ENABLER")]
		[ValvaRexValue("IS_RECOMPUTING_ENABLER")]
		IsRecomputingEnabler,

		[EnumMember(Value = "IS_AUTO_COMPILING")]
		[XmlEnum("IS_AUTO_COMPILING")]
		[ValvaRexValue("IS_AUTO_COMPILING")]
		IsAutoCompiling,

		[EnumMember(Value = "IS_USER_LIST_SEARCHER_AUTO_VALUE")]
		[XmlEnum("IS_USER_LIST_SEARCHER_AUTO_VALUE")]
		[ValvaRexValue("IS_USER_LIST_SEARCHER_AUTO_VALUE")]
		IsUserListSearcherAutoValue,

		/// <summary>
		/// The list searcher's visible flags begin at 49 with the code field. They continue with
		/// text, numeric, integer and date fields in groups of three, then the bit fields, ending
		/// at Bit3Visible, integer 64. The member name has the UserListSearcher prefix, but its
		/// code is only CODE_V.
		/// </summary>
		[EnumMember(Value = "CODE_V")]
		[XmlEnum("CODE_V")]
		[ValvaRexValue("CODE_V")]
		UserListSearcherCodeVisible,

		[EnumMember(Value = "TEXT1_V")]
		[XmlEnum("TEXT1_V")]
		[ValvaRexValue("TEXT1_V")]
		Text1Visible,

		[EnumMember(Value = "TEXT2_V")]
		[XmlEnum("TEXT2_V")]
		[ValvaRexValue("TEXT2_V")]
		Text2Visible,

		[EnumMember(Value = "TEXT3_V")]
		[XmlEnum("TEXT3_V")]
		[ValvaRexValue("TEXT3_V")]
		Text3Visible,

		[EnumMember(Value = "NUMERIC1_V")]
		[XmlEnum("NUMERIC1_V")]
		[ValvaRexValue("NUMERIC1_V")]
		Numeric1Visible,

		[EnumMember(Value = "NUMERIC2_V")]
		[XmlEnum("NUMERIC2_V")]
		[ValvaRexValue("NUMERIC2_V")]
		Numeric2Visible,

		[EnumMember(Value = "NUMERIC3_V")]
		[XmlEnum("NUMERIC3_V")]
		[ValvaRexValue("NUMERIC3_V")]
		Numeric3Visible,

		[EnumMember(Value = "INTEGER1_V")]
		[XmlEnum("INTEGER1_V")]
		[ValvaRexValue("INTEGER1_V")]
		Integer1Visible,

		[EnumMember(Value = "INTEGER2_V")]
		[XmlEnum("INTEGER2_V")]
		[ValvaRexValue("INTEGER2_V")]
		Integer2Visible,

		[EnumMember(Value = "INTEGER3_V")]
		[XmlEnum("INTEGER3_V")]
		[ValvaRexValue("INTEGER3_V")]
		Integer3Visible,

		[EnumMember(Value = "DATE1_V")]
		[XmlEnum("DATE1_V")]
		[ValvaRexValue("DATE1_V")]
		Date1Visible,

		[EnumMember(Value = "DATE2_V")]
		[XmlEnum("DATE2_V")]
		[ValvaRexValue("DATE2_V")]
		Date2Visible,

		[EnumMember(Value = "DATE3_V")]
		[XmlEnum("DATE3_V")]
		[ValvaRexValue("DATE3_V")]
		Date3Visible,

		[EnumMember(Value = "BIT1_V")]
		[XmlEnum("BIT1_V")]
		[ValvaRexValue("BIT1_V")]
		Bit1Visible,

		[EnumMember(Value = "BIT2_V")]
		[XmlEnum("BIT2_V")]
		[ValvaRexValue("BIT2_V")]
		Bit2Visible,

		[EnumMember(Value = "BIT3_V")]
		[XmlEnum("BIT3_V")]
		[ValvaRexValue("BIT3_V")]
		Bit3Visible,

		/// <summary>
		/// The searchable flags follow the sixteen searcher visibility keys in the same order,
		/// using _S. Each one is 16 above its visible twin: UserListSearcherCodeVisible at 49 pairs
		/// with UserListSearcherCodeSearchable at 65, and Text1Visible at 50 pairs with
		/// Text1Searchable at 66.
		/// </summary>
		[EnumMember(Value = "CODE_S")]
		[XmlEnum("CODE_S")]
		[ValvaRexValue("CODE_S")]
		UserListSearcherCodeSearchable,

		[EnumMember(Value = "TEXT1_S")]
		[XmlEnum("TEXT1_S")]
		[ValvaRexValue("TEXT1_S")]
		Text1Searchable,

		[EnumMember(Value = "TEXT2_S")]
		[XmlEnum("TEXT2_S")]
		[ValvaRexValue("TEXT2_S")]
		Text2Searchable,

		[EnumMember(Value = "TEXT3_S")]
		[XmlEnum("TEXT3_S")]
		[ValvaRexValue("TEXT3_S")]
		Text3Searchable,

		[EnumMember(Value = "NUMERIC1_S")]
		[XmlEnum("NUMERIC1_S")]
		[ValvaRexValue("NUMERIC1_S")]
		Numeric1Searchable,

		[EnumMember(Value = "NUMERIC2_S")]
		[XmlEnum("NUMERIC2_S")]
		[ValvaRexValue("NUMERIC2_S")]
		Numeric2Searchable,

		[EnumMember(Value = "NUMERIC3_S")]
		[XmlEnum("NUMERIC3_S")]
		[ValvaRexValue("NUMERIC3_S")]
		Numeric3Searchable,

		[EnumMember(Value = "INTEGER1_S")]
		[XmlEnum("INTEGER1_S")]
		[ValvaRexValue("INTEGER1_S")]
		Integer1Searchable,

		[EnumMember(Value = "INTEGER2_S")]
		[XmlEnum("INTEGER2_S")]
		[ValvaRexValue("INTEGER2_S")]
		Integer2Searchable,

		[EnumMember(Value = "INTEGER3_S")]
		[XmlEnum("INTEGER3_S")]
		[ValvaRexValue("INTEGER3_S")]
		Integer3Searchable,

		[EnumMember(Value = "DATE1_S")]
		[XmlEnum("DATE1_S")]
		[ValvaRexValue("DATE1_S")]
		Date1Searchable,

		[EnumMember(Value = "DATE2_S")]
		[XmlEnum("DATE2_S")]
		[ValvaRexValue("DATE2_S")]
		Date2Searchable,

		[EnumMember(Value = "DATE3_S")]
		[XmlEnum("DATE3_S")]
		[ValvaRexValue("DATE3_S")]
		Date3Searchable,

		[EnumMember(Value = "BIT1_S")]
		[XmlEnum("BIT1_S")]
		[ValvaRexValue("BIT1_S")]
		Bit1Searchable,

		[EnumMember(Value = "BIT2_S")]
		[XmlEnum("BIT2_S")]
		[ValvaRexValue("BIT2_S")]
		Bit2Searchable,

		/// <summary>
		/// Bit3Searchable is the last member, at integer 80, which makes 81 members in all. A key
		/// added after it gets 81, and no stored integer for an existing member changes.
		/// </summary>
		[EnumMember(Value = "BIT3_S")]
		[XmlEnum("BIT3_S")]
		[ValvaRexValue("BIT3_S")]
		Bit3Searchable
	}
}
