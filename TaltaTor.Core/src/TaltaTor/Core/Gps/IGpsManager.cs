/*
 * Starts and stops location searching, reports positions and errors through events, and exposes
 * through IsSearching whether a search is running.
 */
using System;
using System.Threading.Tasks;

namespace TaltaTor.Core.Gps
{
    public interface IGpsManager
    {
        Task<bool> StartLocatorAsync();

        void StopLocator();

        bool IsSearching { get; }

        event EventHandler<LocationEventArgs> PositionChanged;

        event EventHandler<GpsErrorEventArgs> PositionError;

    }
}
