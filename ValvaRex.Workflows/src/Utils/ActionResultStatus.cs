/*
 * Two-value outcome of an action: it either completed or failed.
 */
namespace ValvaRex.Workflows.Utils
{
    public enum ActionResultStatus
    {
        Completed,
        Failed
    }
}
