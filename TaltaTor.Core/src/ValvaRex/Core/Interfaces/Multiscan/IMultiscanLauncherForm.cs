/*
 * Exposes a launcher and asynchronously supplies the manager that its StartOperationAsync
 * overloads take.
 */
using System.Threading.Tasks;

namespace ValvaRex.Core.Interfaces.Multiscan
{
    public interface IMultiscanLauncherForm
    {
        IMultiscanLauncher Launcher { get; }

        Task<IMultiscanManager> GetManager();
    }
}
