/*
 * Two flags for showing user files and center files, both false by default.
 */
namespace ValvaRex.Enums.Settings.CustomSettings
{
    public class DocumentsVisibility : ICustomSetting
    {
        public bool ShowUserFiles { get; set; }
        public bool ShowCenterFiles { get; set; }

        public DocumentsVisibility()
        {
            ShowUserFiles = false;
            ShowCenterFiles = false;
        }
    }
}
