namespace TaltaTor.Core.CustomSettingsProviders
{
	/// <summary>
	/// Exposes the advanced data download settings as a read-only value.
	/// </summary>
	public interface IAdvancedDataDownloadSettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.AdvancedDataDownloadSettings AdvancedDataDownloadSettings { get;}
	}
}
