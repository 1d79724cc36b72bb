/*
 * Reads GUI_MODE and FORMULA_TYPE as strings, null when absent. IS_RECOMPUTING_ENABLER is read as
 * a bool, which is false when missing or when the text, such as "1", isn't accepted by Boolean
 * parsing.
 */
namespace ValvaRex.Workflows.Parameters
{
    public static class IParametersExtensions
    {
        public static string GetGuiMode(this IParameters iParameter)
        {
            return iParameter.Parameters.GetComplexParameter<string>("GUI_MODE");
        }

        public static string GetFormulaType(this IParameters iParameter)
        {
            return iParameter.Parameters.GetComplexParameter<string>("FORMULA_TYPE");
        }

        public static bool GetIsRecomputingEnabler(this IParameters iParameter)
        {
            return iParameter.Parameters.GetParameterOrDefault<bool>("IS_RECOMPUTING_ENABLER");
        }
    }
}
