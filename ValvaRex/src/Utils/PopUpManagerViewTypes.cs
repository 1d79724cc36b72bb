/*
 * Enumerates six view kinds: workflow, open or completed agenda, instances, completed instances
 * and models.
 */
namespace ValvaRex.Utils
{
    public enum PopUpManagerViewTypes
    {
        Workflow,
        AgendaNotCompleted,
        AgendaCompleted,
        Instances,
        InstancesCompleted,
        Models
    }
}
