/*
 * Reads repeater formula options. FORMULA is a string. VARIABLE_KEY_REF falls back to "VALUE" when
 * absent. VARIABLE_REF is a nullable int that is null when missing or not an integer.
 */
namespace ValvaRex.Workflows.Parameters
{
    public static class IRepeaterFormulaParametersExtensions
    {
        public static string GetFormula(this IRepeaterFormulaParameters iRepeaterFormulaParameter)
        {
            return iRepeaterFormulaParameter.Parameters.GetParameter("FORMULA");
        }

        public static string GetVariableKeyReference(this IRepeaterFormulaParameters iRepeaterFormulaParameter)
        {
            return iRepeaterFormulaParameter.Parameters.GetParameter("VARIABLE_KEY_REF") ?? "VALUE";
        }

        public static int? GetVariableReference (this IRepeaterFormulaParameters iRepeaterFormulaParameter)
        {
            return iRepeaterFormulaParameter.Parameters.GetParameter<int>("VARIABLE_REF");
        }
    }
}
