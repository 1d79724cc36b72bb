/*
 * Captures, when constructed, a TaskScheduler for the calling thread's SynchronizationContext and
 * hands it out so work can continue on that thread; construction throws if there is no current
 * context.
 */
namespace TaltaTor.Core.TaskSchedulerProvider
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class TaskSchedulerProvider : ITaskSchedulerProvider {
        private TaskScheduler _UITaskScheduler;

		public TaskSchedulerProvider() {
			if (SynchronizationContext.Current == null) {
				throw new InvalidOperationException("This constructor must be called from the UI thread");
			}
			_UITaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
		}

		

		public TaskScheduler GetUITaskScheduler() {
			return _UITaskScheduler;
		}

	}

}
