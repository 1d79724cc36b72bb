/*
 * Platform codes in upper case. The member iOS still stores "IOS".
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Platform
{
    [EnumGenerate]
    public class PlatformConstants
    {
        public const string Windows = "WINDOWS";
        public const string Android = "ANDROID";
        public const string iOS = "IOS";
    }
}
