/*
 * Defines four info-visibility setting names. Unlike most codes here they are mixed case, so a
 * case-sensitive comparison has to match this exact spelling.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class InfoVisibilitySettingsParamsTypeConstants
    {
        public const string Documents = "Documents";
        public const string Infos = "Infos";
        public const string Details = "Details";
        public const string Categories = "Categories";
    }
}
