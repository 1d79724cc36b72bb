/*
 * Four variable problem kinds, numbered 0 to 3 in declaration order.
 */
namespace ValvaRex.Enums.CommonTypes
{
	public enum SharedValvarexTypeVariableWrong
	{
		NotFound,
		NotSet,
		NotAvailable,
		WrongType
	}
}
