// Plain stand-in for Xam.Plugin.Media (the device's camera and gallery), which needs device
// hardware and is not served for .NET 10. There is no camera or gallery here, so every capture
// or pick ends as if the user had cancelled it (null). Only the members the parts call.
using System;
using System.Threading.Tasks;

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
        private static readonly Lazy<IMedia> _current = new Lazy<IMedia>(() => new NoCameraMedia());

        public static IMedia Current
        {
            get { return _current.Value; }
        }

        private class NoCameraMedia : IMedia
        {
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult<MediaFile>(null);
            public Task<MediaFile> PickPhotoAsync() => Task.FromResult<MediaFile>(null);
            public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Task.FromResult<MediaFile>(null);
            public Task<MediaFile> PickVideoAsync() => Task.FromResult<MediaFile>(null);
        }
    }
}
