/*
 * Returns a TaskScheduler for UI work, which callers can pass to ContinueWith or
 * Task.Factory.StartNew.
 */
using System.Threading.Tasks;

namespace TaltaTor.Core.TaskSchedulerProvider
{
    public interface ITaskSchedulerProvider
    {
        TaskScheduler GetUITaskScheduler();
    }
}
