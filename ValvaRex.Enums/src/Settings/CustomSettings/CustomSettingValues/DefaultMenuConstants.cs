/*
 * Default menu values: "AGENDA_DEFAULT" or "MODELS_DEFAULT". They are exported and enum-generated.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class DefaultMenuConstants
    {
        public const string AgendaDefault = "AGENDA_DEFAULT";
        public const string ModelsDefault = "MODELS_DEFAULT";
    }
}
