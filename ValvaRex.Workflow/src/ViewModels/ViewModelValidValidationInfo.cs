/*
 * A validation result that always reports valid, carrying the variable name and label and the
 * variable, step and model-revision ids it was built from.
 */
namespace ValvaRex.Workflow.ViewModels
{
    internal class ViewModelValidValidationInfo : ViewModelValidationInfo
    {
        #region Properties

        public override bool IsValid
        {
            get { return true; }
        }
        #endregion

        public ViewModelValidValidationInfo(string variableName, string variableLabel, long idVariable, long idStep, long idModelRev) : base(variableName, variableLabel, idVariable, idStep, idModelRev) { }
    }
}
