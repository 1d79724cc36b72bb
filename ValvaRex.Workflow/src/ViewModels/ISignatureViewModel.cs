/*
 * Signature field view model exposing the current signature bytes, which are set from an image
 * stream or cleared, both asynchronously.
 */
using System.IO;
using System.Threading.Tasks;

using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    public interface ISignatureViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        byte[] CurrentSignatureBytes { get; }

        Task SetSignature(Stream imageStream);

        Task ClearSignature();
    }
}
