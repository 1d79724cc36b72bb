/*
 * View model for a GPS variable that exposes the current position and address, with async update
 * and clear operations and a synchronous stop.
 */
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// ViewModel di Gps
    /// </summary>
    public interface IGPSViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Posizione corrente
        /// </summary>
        Position CurrentPosition { get; }

        string CurrentAddress { get; }

        Task ClearPosition();

        Task UpdatePositionAsync();

        /// <summary>
        /// Synchronous, unlike the update and clear calls.
        /// </summary>
        void StopUpdatingPosition();
    }
}
