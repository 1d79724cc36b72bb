/*
 * Defines one parameter-type code, DATETIME_PICKER_MODE; ParamTypesConstants.DateTimePickerMode
 * holds the same string.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class DateTimePickerParamTypesConstants
    {
        public const string DateTimeMode = "DATETIME_PICKER_MODE";
    }
}
