using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// ViewModel di Photo
    /// </summary>
    public interface IPhotoViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {        
        /// <summary>
        /// Foto corrente in bytes
        /// </summary>
        byte[] CurrentPhotoBytes { get; }

        /// <summary>
        /// Scatta una foto
        /// </summary>
        Task TakePhoto();

        /// <summary>
        /// Seleziona la foto dalla galleria del dispositivo
        /// </summary>
        Task PickPhoto();

        /// <summary>
        /// Cancella la foto corrrente
        /// </summary>
        Task ClearPhoto();
    }
}
