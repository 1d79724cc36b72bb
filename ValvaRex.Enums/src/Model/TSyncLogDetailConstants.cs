/*
 * Sync log detail ranges. Unlike most constants here, their values are lower case ("last1000",
 * "lastday"), so exact matches must keep that casing.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [JavascriptExport]
    [EnumGenerate]
    public class TSyncLogDetailConstants
    {
        public const string LAST1000 = "last1000";
        public const string LASTDAY = "lastday";
        public const string LASTWEEK = "lastweek";
        public const string LASTMONTH = "lastmonth";
    }
}
