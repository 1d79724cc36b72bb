/*
 * Defines the two formula-type codes, SQL and JS, as string constants.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class FormulaTypeValuesConstants
    {
        public const string Sql = "SQL";
        public const string Javascript = "JS";
    }
}
