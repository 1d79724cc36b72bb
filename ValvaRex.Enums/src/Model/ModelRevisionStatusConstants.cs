/*
 * Holds a single revision status value, "READY", whose text differs in case from its member name.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [JavascriptExport]
    [EnumGenerate]
    public class ModelRevisionStatusConstants
    {
        public const string Ready = "READY";
    }
}
