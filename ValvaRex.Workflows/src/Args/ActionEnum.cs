/*
 * Enumerates the three action kinds an IAction reports through its Action property.
 */
namespace ValvaRex.Workflows.Args
{
    public enum ActionEnum
    {
        GoBack,
        GoForward,
        Exit
    }
}
