/*
 * Defines the three GUI mode codes, HIDDEN, READ_ONLY and EDITABLE; ParamXmlConstants repeats the
 * same strings.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class GuiModeValuesConstants
    {
        public const string Hidden = "HIDDEN";
        public const string ReadOnly = "READ_ONLY";
        public const string Editable = "EDITABLE";
    }
}
