/*
 * Product mode codes stored as the digit strings "0", "1" and "2". They are text, not integers, so
 * compare them as strings.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [JavascriptExport]
    [EnumGenerate]
    public class ProductModesConstants
    {
        public const string OnlyFromRegistry = "0";
        public const string OnlyFromInput = "1";
        public const string Both = "2";
    }
}
