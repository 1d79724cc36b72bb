/*
 * A custom setting made of three integer windows, which the constructor presets and callers may
 * overwrite.
 */
namespace ValvaRex.Enums.Settings.CustomSettings
{
  public class AdvancedDataDownloadSettings : ICustomSetting
  {
    public int ClosedEventsValidityHours { get; set; }

    public int ConfirmedEventsBackDaysVisibility { get; set; }

    public int ConfirmedEventsForwardDaysVisibility { get; set; }

    public AdvancedDataDownloadSettings()
    {
      // The defaults are 3 hours of validity for closed events, and 7 days back and 15 days
      // forward of visibility for confirmed events.
      this.ClosedEventsValidityHours = 3;
      this.ConfirmedEventsBackDaysVisibility = 7;
      this.ConfirmedEventsForwardDaysVisibility = 15;
    }
  }
}
