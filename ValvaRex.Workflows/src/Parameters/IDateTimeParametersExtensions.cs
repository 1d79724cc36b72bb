/*
 * Reads the DATETIME_PICKER_MODE option as a string, or null when the key is absent.
 */
namespace ValvaRex.Workflows.Parameters
{
    public static class IDateTimeParametersExtensions
    {
        public static string GetDateTimePickerMode(this IDateTimeParameters iDateTimeParameters)
        {
            return iDateTimeParameters.Parameters.GetComplexParameter<string>("DATETIME_PICKER_MODE");
        }
    }
}
