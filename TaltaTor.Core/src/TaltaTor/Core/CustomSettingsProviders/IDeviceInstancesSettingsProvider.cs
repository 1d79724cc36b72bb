/*
 * Exposes a read-only DeviceInstancesSettings value to consumers through a provider.
 */
namespace TaltaTor.Core.CustomSettingsProviders
{
	public interface IDeviceInstancesSettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.DeviceInstancesSettings DeviceInstancesSettings { get;}
	}
}
