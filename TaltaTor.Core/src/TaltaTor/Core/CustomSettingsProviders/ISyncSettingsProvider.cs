/*
 * Exposes a read-only SyncSettings value that implementers supply to consumers.
 */
namespace TaltaTor.Core.CustomSettingsProviders
{
	public interface ISyncSettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.SyncSettings SyncSettings { get;}
	}
}
