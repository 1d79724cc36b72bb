/*
 * Defines the text input's three parameter codes, LINES, ALLOW_SCAN and ALLOW_PRINT, all repeated
 * in ParamTypesConstants.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class TextParamTypesConstants
    {
        public const string Lines = "LINES";
        public const string AllowScan = "ALLOW_SCAN";
        public const string AllowPrint = "ALLOW_PRINT";
    }
}
