/*
 * Three connection states, ConnTrue, ConnFalse and ConnSearch, with implicit values 0 to 2.
 */
namespace TaltaTor.Core.Sync
{
	public enum EnumStatus
	{
		ConnTrue,
		ConnFalse,
		ConnSearch
    }
}
