/*
 * Defines the three string codes, DATE, DATE_TIME and TIME, that a date-time picker mode can take.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class DateTimePickerModeValuesConstants
    {
        public const string Date = "DATE";
        public const string DateTime = "DATE_TIME";
        public const string Time = "TIME";
    }
}
