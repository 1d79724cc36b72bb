/*
 * Turns the Media plugin's camera and gallery calls into methods that return a path: each awaits
 * CrossMedia.Current and returns the result's Path, or null when the plugin returns no result. Two
 * private static factories build the StoreCameraMediaOptions and StoreVideoOptions used for
 * captures, checking any given directory and name before the plugin is reached. No state is kept
 * between calls.
 */
using System;
using System.Threading.Tasks;
using Conditions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using TaltaTor.Core.Media;

namespace TaltaTor.Core.Media
{
    public class MediaManager : IMediaManager
    {
        /// <summary>
        /// Each call builds a fresh options object. Without a name argument, the current tick count
        /// is used so repeated captures get distinct file names.
        /// </summary>
        private static class StoreCameraMediaOptionsFactory
        {
            public static StoreCameraMediaOptions GetStoreCameraMediaOptions()
            {
                // No directory is set on this path, and the name is the decimal tick count of the
                // local clock.
                var options = new StoreCameraMediaOptions
                {
                    Name = DateTime.Now.Ticks.ToString()
                };
                return options;
            }

            public static StoreCameraMediaOptions GetStoreCameraMediaOptions(string name)
            {
                // Rejects only an empty string; null gets past this check.
                Condition.Requires(name, "name").IsNotEqualTo(string.Empty);
                var options = new StoreCameraMediaOptions
                {
                    Name = name
                };
                return options;
            }

            public static StoreCameraMediaOptions GetStoreCameraMediaOptions(string directory, string name)
            {
                // Directory and name must each be non-empty; null is not rejected here.
                Condition.Requires(directory, "directory").IsNotEqualTo(string.Empty);
                Condition.Requires(name, "name").IsNotEqualTo(string.Empty);

                var options = new StoreCameraMediaOptions
                {
                    Directory = directory,
                    Name = name
                };
                return options;
            }
        }

        /// <summary>
        /// Video counterpart of the camera factory: the parameterless overload names the file from
        /// DateTime.Now.Ticks, and any supplied name or directory is checked only against the empty
        /// string before the options are built.
        /// </summary>
        private static class StoreVideoOptionsFactory
        {
            public static StoreVideoOptions GetStoreVideoOptionsFactory()
            {
                var options = new StoreVideoOptions
                {
                    Name = DateTime.Now.Ticks.ToString()
                };
                return options;
            }
            public static StoreVideoOptions GetStoreVideoOptionsFactory(string name)
            {
                // A failed check throws from the Conditions library before any options exist, so
                // the calling capture method fails without opening the camera.
                Condition.Requires(name, "name").IsNotEqualTo(string.Empty);

                var options = new StoreVideoOptions
                {
                    Name = name
                };
                return options;
            }

            public static StoreVideoOptions GetStoreVideoOptionsFactory(string directory, string name)
            {
                // Directory is checked before name, so when both are empty the exception reports
                // the directory argument.
                Condition.Requires(directory, "directory").IsNotEqualTo(string.Empty);
                Condition.Requires(name, "name").IsNotEqualTo(string.Empty);

                var options = new StoreVideoOptions
                {
                    Directory = directory,
                    Name = name
                };

                return options;
            }
        }

        public MediaManager()
        {
        }

        /// <summary>
        /// Returns the saved file path, or null when the capture is cancelled and the plugin
        /// returns no result.
        /// </summary>
        public async Task<string> TakePhotoAndGetPathAsync()
        {
            // Awaited without ConfigureAwait(false), so the rest of the method resumes on the
            // caller's synchronization context, for example the UI thread.
            var result = await CrossMedia.Current.TakePhotoAsync(StoreCameraMediaOptionsFactory.GetStoreCameraMediaOptions());

            if (result != null)
            {
                return result.Path;
            }
            return null;
        }

        public async Task<string> TakePhotoAndGetPathAsync(string name)
        {
            // An empty name throws inside the factory call here. Because the method is async, the
            // exception is carried by the returned task rather than thrown synchronously.
            var result = await CrossMedia.Current.TakePhotoAsync(StoreCameraMediaOptionsFactory.GetStoreCameraMediaOptions(name));

            if (result != null)
            {
                return result.Path;
            }
            return null;

        }

        public async Task<string> TakePhotoAndGetPathAsync(string directory, string name)
        {
            var result = await CrossMedia.Current.TakePhotoAsync(StoreCameraMediaOptionsFactory.GetStoreCameraMediaOptions(directory, name));

            if (result != null)
            {
                return result.Path;
            }
            return null;
        }

        /// <summary>
        /// Gallery pick returns null when the user cancels without choosing an item.
        /// </summary>
        public async Task<string> PickPhotoAndGetPathAsync()
        {
            // No options are passed, so picks skip every name and directory check and return
            // whatever path the plugin reports.
            var result = await CrossMedia.Current.PickPhotoAsync();

            if (result != null)
            {
                return result.Path;
            }
            return null;
        }

        public async Task<string> TakeVideoAndGetPathAsync()
        {
            // Each parameterless video capture gets a tick-based name, the same way the
            // parameterless photo capture does.
            var result = await CrossMedia.Current.TakeVideoAsync(StoreVideoOptionsFactory.GetStoreVideoOptionsFactory());

            if (result != null)
            {
                return result.Path;
            }

            return null;
        }

        public async Task<string> TakeVideoAndGetPathAsync(string name)
        {
            var result = await CrossMedia.Current.TakeVideoAsync(StoreVideoOptionsFactory.GetStoreVideoOptionsFactory(name));

            if (result != null)
            {
                return result.Path;
            }

            return null;
        }

        /// <summary>
        /// Video variants follow the same naming rules as photos.
        /// </summary>
        public async Task<string> TakeVideoAndGetPathAsync(string directory, string name)
        {
            var result = await CrossMedia.Current.TakeVideoAsync(StoreVideoOptionsFactory.GetStoreVideoOptionsFactory(directory, name));

            if (result != null)
            {
                return result.Path;
            }

            return null;
        }

        public async Task<string> PickVideoAndGetPathAsync()
        {
            // Same contract as the photo pick: the chosen file's path, or null when no result
            // comes back.
            var result = await CrossMedia.Current.PickVideoAsync();
            if (result != null)
            {
                return result.Path;
            }

            return null;
        }
    }
}
