using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// ViewModel di Check
    /// </summary>
    public interface ICheckViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Check corrente
        /// </summary>
        bool CurrentCheck { get; }

        /// <summary>
        /// Imposta il Check corrente
        /// </summary>
        Task SetCheck(bool check);        
    }
}
