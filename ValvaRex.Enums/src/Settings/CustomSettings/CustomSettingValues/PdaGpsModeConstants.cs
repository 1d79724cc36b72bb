/*
 * GPS mode setting values: workflow, controll or center mode. The value "CONTROLL_MODE" keeps the
 * double L.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class PdaGpsModeConstants
    {
        public const string WorkflowMode = "WORKFLOW_MODE";
        public const string ControllMode = "CONTROLL_MODE";
        public const string CenterMode = "CENTER_MODE";
    }
}
