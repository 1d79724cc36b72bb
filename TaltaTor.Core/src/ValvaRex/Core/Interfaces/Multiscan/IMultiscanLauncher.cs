/*
 * Starts a multiscan operation through a given manager for a model revision, optionally for a
 * specific UI instance Guid.
 */
using System;
using System.Threading.Tasks;

namespace ValvaRex.Core.Interfaces.Multiscan
{
	public interface IMultiscanLauncher
	{
        Task StartOperationAsync(IMultiscanManager manager, long idModelRevision);

        Task StartOperationAsync(IMultiscanManager manager, Guid uiInstance, long idModelRevision);
	}

}
