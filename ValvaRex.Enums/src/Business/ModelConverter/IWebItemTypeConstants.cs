/*
 * String codes for the two item kinds, each equal to its member name.
 */
namespace ValvaRex.Enums.Business.ModelConverter
{
    [JavascriptExport]
    [EnumGenerate]
    public class IWebItemTypeConstants
    {
        public const string Instance = @"Instance";
        public const string Event = @"Event";
    }
}
