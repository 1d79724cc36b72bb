/*
 * Starts a full or non-full synchronization and exposes a settable EnumStatus connection state.
 */
using System.Threading.Tasks;

using TaltaTor.Core.Sync;

namespace TaltaTor.Core.Interfaces
{
    public interface ISynchronizable
    {
        Task StartSynchronization(bool isFullSync);

        EnumStatus Status { get; set; }
    }
}
