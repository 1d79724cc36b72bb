/*
 * Enumerates the two values an IAction reports through its Behaviour property.
 */
namespace ValvaRex.Workflows.Args
{
    public enum ActionBehaviour
    {
        Default,
        ExecuteImmediately
    }
}
