/*
 * Execution constraint values for the agenda object mode: no constraint, ascending or descending,
 * each stored as an upper-case underscored string.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    [EnumGenerate]
    [JavascriptExport]
    public class AgendaObjectModeExecutionConstraintConstants
    {
        public const string NoConstraint = "NO_CONSTRAINT";
        public const string AscendingConstraint = "ASCENDING_CONSTRAINT";
        public const string DescendingConstraint = "DESCENDING_CONSTRAINT";
    }
}
