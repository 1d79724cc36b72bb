namespace TaltaTor.Core.Base
{
    /// <summary>
    /// The device the core runs on: identity, installed version, clock and working directory.
    /// </summary>
    public interface IDevice
    {
        string GetCurrentDirectory();

        string GetInstalledVersion();

        string GetCompactDeviceId();

        string GetDeviceId();

        /// <summary>
        /// A monotonic reading of the device clock, used to time operations.
        /// </summary>
        double GetDeviceDateTimeNow();

        string GetLocalTimeZoneInfoId();

        string ProductName { get; }
    }
}
