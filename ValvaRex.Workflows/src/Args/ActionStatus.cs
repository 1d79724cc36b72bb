/*
 * Enumerates the three status values an IAction reports through its Status property.
 */
namespace ValvaRex.Workflows.Args
{
    public enum ActionStatus
    {
        Done,
        ToDo,
        Failed
    }
}
