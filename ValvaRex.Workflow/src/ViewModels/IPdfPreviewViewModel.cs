/*
 * View model for a PDF preview variable, exposing the preview as workflow save data, the same type
 * that SaveAsync and AbortAsync return.
 */
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// IViewModel di PdfPreview
    /// </summary>
    public interface IPdfPreviewViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {                                 
        IWorkflowSaveData PdfPreviewData { get; }
    }   
}
