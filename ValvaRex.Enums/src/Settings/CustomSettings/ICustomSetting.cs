namespace ValvaRex.Enums.Settings.CustomSettings
{
    /// <summary>
    /// Marker of the custom settings that a center or user can carry.
    /// </summary>
    public interface ICustomSetting
    {
    }
}
