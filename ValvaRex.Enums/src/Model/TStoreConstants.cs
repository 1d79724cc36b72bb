/*
 * Defines five string constants, each equal to its own identifier and compiled into consuming
 * assemblies as literals.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    [EnumGenerate]
	[JavascriptExport]
    public static class TStoreConstants
    {
        public const string ANDROID = "ANDROID";
        public const string ZEBRA = "ZEBRA";
        public const string IOS = "IOS";
        public const string SELTRIS = "SELTRIS";
        public const string UNKNOWN = "UNKNOWN";
    }
}
