/*
 * Returns the InitializationData through a single synchronous method.
 */
namespace TaltaTor.Core.WorkflowUtils
{
    public interface IInitializationDataManager
    {
        InitializationData GetInitializationData();
    }
}
