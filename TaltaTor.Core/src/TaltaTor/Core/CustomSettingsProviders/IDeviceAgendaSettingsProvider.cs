namespace TaltaTor.Core.CustomSettingsProviders
{
	/// <summary>
	/// Exposes the device agenda settings as a read-only value.
	/// </summary>
	public interface IDeviceAgendaSettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.DeviceAgendaSettings DeviceAgendaSettings { get;}
	}
}
