/*
 * Reads text-field options: how many lines to show and whether scanning and printing are allowed.
 */
namespace ValvaRex.Workflows.Parameters
{
    public static class ITextParametersExtensions
    {
        public static int GetLines(this ITextParameters iTextParameter)
        {
            int lines = iTextParameter.Parameters.GetParameterOrDefault<int>("LINES", 1);
            // Out-of-range counts fall back to 1. LINES=0 or LINES=150 gives 1, while LINES=100
            // stays 100.
            if (lines < 1 | lines > 100)
                lines = 1;

            return lines;
        }

        public static bool AllowScan(this ITextParameters iTextParameter)
        {
            // Only exactly 1 enables the flag. A value of 2, a missing key or non-integer text
            // gives false.
            return iTextParameter.Parameters.GetParameterOrDefault<int>("ALLOW_SCAN", 0) == 1;
        }

        public static bool AllowPrint(this ITextParameters iTextParameter)
        {
            return iTextParameter.Parameters.GetParameterOrDefault<int>("ALLOW_PRINT", 0) == 1;
        }
    }
}
