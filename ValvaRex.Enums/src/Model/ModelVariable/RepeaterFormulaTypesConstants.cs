/*
 * Defines the same eight aggregate codes as FormulaValuesConstants, string for string. Changing
 * only one of the two classes makes their formula codes stop comparing equal.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class RepeaterFormulaTypesConstants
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
