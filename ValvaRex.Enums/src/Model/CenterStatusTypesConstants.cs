/*
 * Defines the center status codes as string constants. Each value is spelled exactly like its
 * member name in upper case. Because these are consts, their text is copied into every compiled
 * caller.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [EnumGenerate]
    [JavascriptExport]
    public class CenterStatusTypesConstants
    {
        public const string TRIAL = "TRIAL";
        public const string LONGTRIAL = "LONGTRIAL";
        public const string PARTNER = "PARTNER";
        public const string INTERNAL = "INTERNAL";
        public const string SYSTEM = "SYSTEM";
        public const string CONTRACT = "CONTRACT";
        public const string FINALBLNCE = "FINALBLNCE";
        public const string DISABLED = "DISABLED";
        public const string MANUAL = "MANUAL";
        public const string ONLINE = "ONLINE";
        public const string PREMANUAL = "PREMANUAL";
    }
}
