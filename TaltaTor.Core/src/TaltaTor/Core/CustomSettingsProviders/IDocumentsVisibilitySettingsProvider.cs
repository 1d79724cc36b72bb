/*
 * Exposes a read-only DocumentsVisibility settings value that implementers supply to consumers.
 */
namespace TaltaTor.Core.CustomSettingsProviders
{
	public interface IDocumentsVisibilitySettingsProvider
	{
		ValvaRex.Enums.Settings.CustomSettings.DocumentsVisibility DocumentsVisibility { get;}
	}
}
