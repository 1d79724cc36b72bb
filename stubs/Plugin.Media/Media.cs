// Plain stand-in for Xam.Plugin.Media (the device's camera and gallery), which needs device
// hardware and is not served for .NET 10. The camera and the gallery are the person at the
// terminal: a photo taken or picked is the image file named by the terminal's photo command (none
// cancels, as the user's cancel does: null). Videos end as cancelled. Only the members the parts call.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Host;

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    public interface IMedia
    {
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync();
        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
        Task<MediaFile> PickVideoAsync();
    }
}

namespace Plugin.Media
{
    using Plugin.Media.Abstractions;

    public static class CrossMedia
    {
        private static readonly Lazy<IMedia> _current = new Lazy<IMedia>(() => new TerminalMedia());

        public static IMedia Current
        {
            get { return _current.Value; }
        }

        private class TerminalMedia : IMedia
        {
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Photo("the camera is open");
            public Task<MediaFile> PickPhotoAsync() => Photo("the gallery is open");
            public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Task.FromResult<MediaFile>(null);
            public Task<MediaFile> PickVideoAsync() => Task.FromResult<MediaFile>(null);

            private static Task<MediaFile> Photo(string what)
            {
                var photo = new TaskCompletionSource<MediaFile>(TaskCreationOptions.RunContinuationsAsynchronously);
                Terminal.Take("photo", file =>
                {
                    if (file != "" && !File.Exists(file))
                        return "no file " + file;
                    Terminal.Take("photo", null);
                    photo.SetResult(file == "" ? null : new MediaFile(Path.GetFullPath(file)));
                    return null;
                });
                Terminal.Show(what + ": photo FILE gives an image, photo alone cancels");
                return photo.Task;
            }
        }
    }
}
