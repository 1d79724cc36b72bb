/*
 * Event variable type codes whose values equal their member names, including the underscored
 * CATEGORY_LIST and CATEGORY_RADIO. Comparisons are exact and case-sensitive.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [EnumGenerate]
    [JavascriptExport]
    public class TEventVariableTypeConstants
    {
        public const string SN = "SN";
        public const string CUSTOMER = "CUSTOMER";
        public const string PRODUCT = "PRODUCT";
        public const string TXT = "TXT";
        public const string DDL = "DDL";
        public const string RADIO = "RADIO";
        public const string CATEGORY_LIST = "CATEGORY_LIST";
        public const string CATEGORY_RADIO = "CATEGORY_RADIO";
        public const string LABEL = "LABEL";
    }

}
