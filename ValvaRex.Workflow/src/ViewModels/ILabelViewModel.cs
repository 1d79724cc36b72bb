using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// ViewModel di Label
    /// </summary>
    public interface ILabelViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        /// <summary>
        /// Testo corrente
        /// </summary>
        string CurrentText { get; }
    }
}
