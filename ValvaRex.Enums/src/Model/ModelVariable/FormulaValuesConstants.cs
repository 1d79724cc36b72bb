/*
 * Defines the eight aggregate codes a formula may name, as string constants.
 * RepeaterFormulaTypesConstants and ParamXmlConstants repeat these same strings, so changing one
 * here alone makes them stop comparing equal.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class FormulaValuesConstants
    {
        public const string Sum = "SUM";
        public const string Min = "MIN";
        public const string Max = "MAX";
        public const string Avg = "AVG";
        public const string Count = "COUNT";
        public const string AgendaCount = "AGENDA_COUNT";
        public const string ExtraCount = "EXTRA_COUNT";
        public const string ConfirmedAgendaCount = "CONFIRMED_AGENDA_COUNT";
    }
}
