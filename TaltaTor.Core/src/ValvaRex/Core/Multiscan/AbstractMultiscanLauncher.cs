/*
 * Runs a multiscan operation on a thread-pool task. Both overloads hand off to startOperation,
 * which picks the target instance and then has the manager validate and execute it. Passing no
 * instance, or Guid.Empty, makes the manager choose its last instance for the model revision.
 */
using System;
using System.Threading.Tasks;
using TaltaTor.Core.Business;
using ValvaRex.Core.Interfaces.Multiscan;
using ValvaRex.Enums.Model.Instance;
using TaltaTor.Core.Base;
using Conditions;
using TaltaTor.Core.Data;

namespace ValvaRex.Core.Multiscan
{
	public abstract class AbstractMultiscanLauncher : IMultiscanLauncher
	{
		public Task StartOperationAsync(IMultiscanManager manager, long idModelRevision)
		{
			return Task.Run(() => startOperation(manager, Guid.Empty, idModelRevision));
		}
		public Task StartOperationAsync(IMultiscanManager manager, Guid uiInstance, long idModelRevision)
		{
			return Task.Run(() => startOperation(manager, uiInstance, idModelRevision));
		}

		private void startOperation(IMultiscanManager manager, Guid uiInstance, long idModelRevision)
		{
			Guid instanceToExecute = uiInstance;

			if(instanceToExecute == Guid.Empty)
			{
				instanceToExecute = manager.GetUiLastInstance(idModelRevision);
			}
			// CheckCanExecute signals failure by throwing, so Execute runs only after validation
			// passes, and the exception faults the returned Task.
			manager.CheckCanExecute(instanceToExecute);
			manager.Execute(instanceToExecute);

		}
	}
}
