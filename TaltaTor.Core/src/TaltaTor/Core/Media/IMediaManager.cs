using System.Threading.Tasks;

namespace TaltaTor.Core.Media
{
    /// <summary>
    /// Captures or picks photos and videos and returns the path of the resulting file.
    /// </summary>
    public interface IMediaManager
    {
        /// <summary>
        /// Scatta una foto ed ottiene il path del file
        /// </summary>
        Task<string> TakePhotoAndGetPathAsync();

        /// <summary>
        /// Scatta una foto ed ottiene il path del file, si può specificare il nome del file
        /// </summary>
        Task<string> TakePhotoAndGetPathAsync(string name);

        /// <summary>
        /// Scatta una foto ed ottiene il path del file, specificare il nome e la sottocartella
        /// </summary>
        Task<string> TakePhotoAndGetPathAsync(string directory, string name);

        /// <summary>
        /// Scegli una foto ed ottiene il path del file
        /// </summary>
        Task<string> PickPhotoAndGetPathAsync();

        /// <summary>
        /// Scatta un video ed ottiene il path del file
        /// </summary>
        Task<string> TakeVideoAndGetPathAsync();

        /// <summary>
        /// Scatta un video ed ottiene il path del file, si può specificare il nome del file
        /// </summary>
        Task<string> TakeVideoAndGetPathAsync(string name);

        /// <summary>
        /// Scatta un video ed ottiene il path del file, specificare il nome e la sottocartella
        /// </summary>
        Task<string> TakeVideoAndGetPathAsync(string directory, string name);

        /// <summary>
        /// Scegli un video ed ottiene il path del file
        /// </summary>
        Task<string> PickVideoAndGetPathAsync();

    }
}
