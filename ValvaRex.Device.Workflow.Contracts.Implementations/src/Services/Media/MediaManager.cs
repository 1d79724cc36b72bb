/*
 * Requests a photo or video path from the injected TaltaTor media manager, either by a capture
 * call or by a pick call. The path string the inner manager reports is returned as is.
 */
using System.Threading.Tasks;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Services.Media
{
    /// <summary>
    /// Adapts the TaltaTor media manager to the workflow contract; each capture or pick call returns
    /// the path the inner manager reports, unchanged.
    /// </summary>
    public class MediaManager : ValvaRex.Workflow.Contracts.Services.IMediaManager
    {
        /// <summary>
        /// This field is held from construction without a null check. Every method awaits it, so a
        /// failure inside the inner call surfaces through the returned Task.
        /// </summary>
        private TaltaTor.Core.Media.IMediaManager _MediaManager;

        public MediaManager(TaltaTor.Core.Media.IMediaManager mediaManager)
        {
            _MediaManager = mediaManager;
        }

        public async Task<string> PickPhotoAndGetPathAsync()
        {
            var photoPath = await _MediaManager.PickPhotoAndGetPathAsync();

            return photoPath;
        }

        /// <summary>
        /// The pick result is returned exactly as received, including null or an empty string, with
        /// no check here.
        /// </summary>
        public async Task<string> PickVideoAndGetPathAsync()
        {
            var photoPath = await _MediaManager.PickVideoAndGetPathAsync();

            return photoPath;
        }

        public async Task<string> TakePhotoAndGetPathAsync()
        {
            var photoPath = await _MediaManager.TakePhotoAndGetPathAsync();

            return photoPath;
        }

        /// <summary>
        /// The name and directory overloads pass those values through unchanged. Where the file
        /// goes without them, and whether the name needs an extension, is decided by the inner
        /// manager.
        /// </summary>
        public async Task<string> TakePhotoAndGetPathAsync(string name)
        {
            var photoPath = await _MediaManager.TakePhotoAndGetPathAsync(name);

            return photoPath;
        }

        public async Task<string> TakePhotoAndGetPathAsync(string directory, string name)
        {
            var photoPath = await _MediaManager.TakePhotoAndGetPathAsync(directory, name);

            return photoPath;
        }

        public async Task<string> TakeVideoAndGetPathAsync()
        {
            var videoPath = await _MediaManager.TakeVideoAndGetPathAsync();

            return videoPath;
        }

        public async Task<string> TakeVideoAndGetPathAsync(string name)
        {
            var videoPath = await _MediaManager.TakeVideoAndGetPathAsync(name);

            return videoPath;
        }

        public async Task<string> TakeVideoAndGetPathAsync(string directory, string name)
        {
            var videoPath = await _MediaManager.TakeVideoAndGetPathAsync(directory, name);

            return videoPath;
        }
    }
}
