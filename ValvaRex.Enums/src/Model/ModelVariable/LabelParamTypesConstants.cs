/*
 * Defines the single VALUE_BESIDE label parameter code, also present in ParamTypesConstants.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class LabelParamTypesConstants
    {
        public const string ValueBeside = "VALUE_BESIDE";
    }
}
