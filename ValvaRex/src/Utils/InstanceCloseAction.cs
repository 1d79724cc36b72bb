/*
 * Enumerates four outcomes for closing an instance, including NotAllowed.
 */
namespace ValvaRex.Utils
{
    public enum InstanceCloseAction
    {
        SaveAndExit,
        ReturnInstanceAndExit,
        CancelAndExit,
        NotAllowed
    }
}
