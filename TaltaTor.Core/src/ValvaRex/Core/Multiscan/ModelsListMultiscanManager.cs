/*
 * Multiscan manager that checks nothing and offers no last instance, so the launcher passes
 * Guid.Empty to Execute unless given one.
 */
using System;
using ValvaRex.Core.Interfaces.Multiscan;

namespace ValvaRex.Core.Multiscan
{
	public abstract class ModelsListMultiscanManager : IMultiscanManager
	{
		public abstract void Execute(Guid uiInstance);

		public void CheckCanExecute(Guid uiInstance)
		{
		}

		public Guid GetUiLastInstance(long idModelRevision)
		{
			return Guid.Empty;
		}
	}
}
