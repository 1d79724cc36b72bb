/*
 * Exposes a read-only GPSSettings value, through the GpsSettings property, to consumers.
 */
namespace TaltaTor.Core.CustomSettingsProviders
{
	public interface IGPSSettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.GPSSettings GpsSettings { get;}
	}
}
