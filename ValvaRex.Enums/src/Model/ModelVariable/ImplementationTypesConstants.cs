/*
 * Defines the three implementation-type codes, NONE, VALUE and FORMULA, as string constants.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class ImplementationTypesConstants
    {
        public const string None = "NONE";
        public const string Value = "VALUE";
        public const string Formula = "FORMULA";
    }
}
