/*
 * Lists nation codes as string constants whose values equal their member names. There are 54
 * two-letter codes and 58 codes formed from "US_" plus two letters. The class is internal, unlike
 * the public constant classes around it, so only this assembly can name these members directly.
 * The whole list is in ordinal order, and the US_ block sits between TR and UY because "US_" sorts
 * there.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Types
{
    [EnumGenerate]
    internal class NationsConstants
    {
        /// <summary>
        /// New entries should keep the ordinal order of the values so the list stays easy to scan
        /// and compare.
        /// </summary>
        public const string AL = "AL";
        public const string AR = "AR";
        public const string AT = "AT";
        public const string BA = "BA";
        public const string BE = "BE";
        public const string BO = "BO";
        public const string BR = "BR";
        public const string CH = "CH";
        public const string CL = "CL";
        public const string CO = "CO";
        public const string CR = "CR";
        public const string CU = "CU";
        public const string CZ = "CZ";
        public const string DE = "DE";
        public const string DK = "DK";
        public const string DM = "DM";
        public const string DO = "DO";
        public const string EC = "EC";
        public const string EE = "EE";
        public const string ES = "ES";
        public const string FI = "FI";
        public const string FR = "FR";
        public const string GB = "GB";
        public const string HR = "HR";
        public const string HU = "HU";
        public const string IE = "IE";
        public const string IT = "IT";
        public const string JM = "JM";
        public const string LI = "LI";
        public const string LT = "LT";
        public const string LU = "LU";
        public const string LV = "LV";
        public const string MC = "MC";
        public const string MD = "MD";
        public const string ME = "ME";
        public const string MT = "MT";
        public const string MX = "MX";
        public const string NI = "NI";
        public const string NL = "NL";
        public const string NO = "NO";
        public const string PA = "PA";
        public const string PE = "PE";
        public const string PL = "PL";
        public const string PR = "PR";
        public const string PT = "PT";
        public const string RO = "RO";
        public const string SE = "SE";
        public const string SI = "SI";
        public const string SK = "SK";
        public const string SM = "SM";
        public const string TR = "TR";
        /// <summary>
        /// US_ entries are five-character values, distinct from the two-letter codes. For example,
        /// AL and US_AL are separate values, as are VA and US_VA, so a lookup must use the full
        /// string.
        /// </summary>
        public const string US_AK = "US_AK";
        public const string US_AL = "US_AL";
        public const string US_AR = "US_AR";
        public const string US_AS = "US_AS";
        public const string US_AZ = "US_AZ";
        public const string US_CA = "US_CA";
        public const string US_CO = "US_CO";
        public const string US_CT = "US_CT";
        public const string US_DC = "US_DC";
        public const string US_DE = "US_DE";
        public const string US_FL = "US_FL";
        public const string US_FM = "US_FM";
        public const string US_GA = "US_GA";
        public const string US_GU = "US_GU";
        public const string US_HI = "US_HI";
        public const string US_IA = "US_IA";
        public const string US_ID = "US_ID";
        public const string US_IL = "US_IL";
        public const string US_IN = "US_IN";
        public const string US_KS = "US_KS";
        public const string US_KY = "US_KY";
        public const string US_LA = "US_LA";
        public const string US_MA = "US_MA";
        public const string US_MD = "US_MD";
        public const string US_ME = "US_ME";
        public const string US_MH = "US_MH";
        public const string US_MI = "US_MI";
        public const string US_MN = "US_MN";
        public const string US_MO = "US_MO";
        public const string US_MP = "US_MP";
        public const string US_MS = "US_MS";
        public const string US_MT = "US_MT";
        public const string US_NC = "US_NC";
        public const string US_ND = "US_ND";
        public const string US_NE = "US_NE";
        public const string US_NH = "US_NH";
        public const string US_NJ = "US_NJ";
        public const string US_NM = "US_NM";
        public const string US_NV = "US_NV";
        public const string US_NY = "US_NY";
        public const string US_OH = "US_OH";
        public const string US_OK = "US_OK";
        public const string US_OR = "US_OR";
        public const string US_PA = "US_PA";
        public const string US_PW = "US_PW";
        public const string US_RI = "US_RI";
        public const string US_SC = "US_SC";
        public const string US_SD = "US_SD";
        public const string US_TN = "US_TN";
        public const string US_TX = "US_TX";
        public const string US_UT = "US_UT";
        public const string US_VA = "US_VA";
        public const string US_VI = "US_VI";
        public const string US_VT = "US_VT";
        public const string US_WA = "US_WA";
        public const string US_WI = "US_WI";
        public const string US_WV = "US_WV";
        public const string US_WY = "US_WY";
        public const string UY = "UY";
        public const string VA = "VA";
        public const string VE = "VE";
    }
}
