/*
 * Defines ten string constants, one upper-case code for each custom settings type. The class
 * carries the JavascriptExport and EnumGenerate attributes.
 */
namespace ValvaRex.Enums.Settings.CustomSettings
{
  [JavascriptExport]
  [EnumGenerate]
  public class CustomSettingsTypesConstants
  {
    public const string PdaGpsMode = "PDA_GPS_MODE";
    public const string PdaDatabaseMinFullDate = "PDA_DATABASE_MIN_FULL_DATE";
    public const string UserCenterDocumentsVisibility = "USER_CENTER_DOCUMENTS_VISIBILITY";
    public const string PdaSyncSettings = "PDA_SYNC_SETTINGS";
    /// <summary>
    /// Constant names need not match their values. DeviceMenuSettings, DeviceAgendaSettings and
    /// DeviceInstancesSettings hold codes that start with PDA_, which their names lack.
    /// </summary>
    public const string DeviceMenuSettings = "PDA_DEVICE_MENU_SETTINGS";
    public const string DeviceAgendaSettings = "PDA_DEVICE_AGENDA_SETTINGS";
    public const string AdvancedDataDownloadSettings = "ADVANCED_DATA_DOWNLOAD_SETTINGS";
    public const string AutoSyncSettings = "AUTO_SYNC_SETTINGS";
    public const string WebAgendaSettings = "WEB_AGENDA_SETTINGS";
    public const string DeviceInstancesSettings = "PDA_DEVICE_INSTANCES_SETTINGS";
  }
}
