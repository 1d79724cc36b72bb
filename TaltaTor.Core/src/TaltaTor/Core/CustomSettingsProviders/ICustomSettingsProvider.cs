using ValvaRex.Enums.Settings.CustomSettings;

namespace TaltaTor.Core.CustomSettingsProviders
{
	/// <summary>
	/// Reads typed custom settings (SYS22_CUSTOM_SETTINGS) for a center, the current one when none
	/// is given, and caches them until ClearCache.
	/// </summary>
	public interface ICustomSettingsProvider
	{
		T GetSetting<T>(CustomSettingsTypes setting, long idCenter) where T : class;

		T GetSetting<T>(CustomSettingsTypes setting) where T : class;

		T GetSettingOrDefault<T>(CustomSettingsTypes setting, long idCenter) where T : class;

		T GetSettingOrDefault<T>(CustomSettingsTypes setting) where T : class;

		void ClearCache();
	}
}
