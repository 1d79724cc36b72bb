/*
 * Exposes a read-only DeviceMenuSettings value that implementers supply to consumers.
 */
namespace TaltaTor.Core.CustomSettingsProviders
{
	public interface IDeviceMenuSettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.DeviceMenuSettings DeviceMenuSettings { get;}
	}
}
