/*
 * Thirteen variable kinds, from Text at 0 through Signature at 12, numbered by declaration order.
 */
using System;
namespace ValvaRex.Enums.CommonTypes
{
	public enum SharedValvarexVariableType
	{
		Text,
		TextInteger,
		TextDecimal,
		DateTime,
		CheckBox,
		Barcode,
		Customer,
		Product,
		ListItem,
		CategoryList,
		Photo,
		GPS,
		Signature
	}
}
