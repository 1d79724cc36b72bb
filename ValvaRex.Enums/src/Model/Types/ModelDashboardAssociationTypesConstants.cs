/*
 * Dashboard association kinds for a model: "ROW" or "PAGE", upper-case values.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Types
{
    [EnumGenerate]
    public class ModelDashboardAssociationTypesConstants
    {
        public const string Row = "ROW";

        public const string Page = "PAGE";
    }
}
