/*
 * Agenda grouping values: "NO_GROUPING", "DATE_GROUPING" or "OBJECT_GROUPING". These upper-case
 * strings are compared exactly.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class AgendaGroupingModeConstants
    {
        public const string NoGrouping = "NO_GROUPING";
        public const string DateGrouping = "DATE_GROUPING";
        public const string ObjectGrouping = "OBJECT_GROUPING";
    }
}
