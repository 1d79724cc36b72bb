/*
 * Three insert outcomes: Inserted is 0, Error is 1 and InsertedWithWarning is 2.
 */
namespace ValvaRex.Enums.CommonTypes
{
	public enum SharedValvarexInstanceStatusResult
	{
		Inserted,
		Error,
		InsertedWithWarning
	}
}
