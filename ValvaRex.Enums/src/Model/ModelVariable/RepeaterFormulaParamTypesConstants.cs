/*
 * Defines the five parameter codes of a repeater formula, each identical in string to the constant
 * of the same name in ParamTypesConstants and ParamXmlConstants.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class RepeaterFormulaParamTypesConstants
    {
        public const string VariableReference = "VARIABLE_REF";
        public const string VariableNameReference = "VARIABLE_NAME_REF";
        public const string VariableKeyReference = "VARIABLE_KEY_REF";
        public const string Formula = "FORMULA";
        public const string StepReference = "STEP_REF";
    }
}
