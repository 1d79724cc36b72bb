/*
 * Five filter categories, with implicit values 0 to 4 in declaration order.
 */
namespace TaltaTor.Core.Utils
{
	public enum FilterTypes
	{
		Product,
		Customer,
		List,
		CategoryList,
        User
	}
}
