
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports variable condition formula types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class VariableConditionFormulaTypesConstants
    {
        /// <summary>
        /// This is the only formula type exported here.
        /// </summary>
        public const string VariableEnabled = "VariableEnabled";
    }
}
