namespace TaltaTor.Core.CustomSettingsProviders
{
	/// <summary>
	/// The application's settings provider: the generic lookups plus one typed property per group.
	/// </summary>
	public interface IApplicationCustomSettingsProvider : ICustomSettingsProvider, IGPSSettingsProvider, IDocumentsVisibilitySettingsProvider,
		ISyncSettingsProvider, IDeviceMenuSettingsProvider, IDeviceAgendaSettingsProvider, IDeviceInstancesSettingsProvider,
		IAdvancedDataDownloadSettingsProvider
	{
	}
}
