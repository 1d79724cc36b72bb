/*
 * An abstract validation result for one variable. It stores the variable's name and label and the
 * ids of the variable, step and model revision, and each subclass decides IsValid.
 */
namespace ValvaRex.Workflow.ViewModels
{
    internal abstract class ViewModelValidationInfo : IViewModelValidationInfo
    {
        #region IViewModelValidationInfo

        /// <summary>
        /// Subclasses supply the outcome; ViewModelValidValidationInfo always returns true.
        /// </summary>
        public abstract bool IsValid { get; }

        public string VariableName { get; }

        public string VariableLabel { get; }

        public long IdVariable { get; }

        public long IdStep { get; }

        public long IdModelRevision { get; }
        #endregion

        public ViewModelValidationInfo(string variableName, string variableLabel, long idVariable, long idStep, long idModelRev)
        {
            this.VariableName = variableName;
            this.VariableLabel = variableLabel;
            this.IdVariable = idVariable;
            this.IdStep = idStep;
            this.IdModelRevision = idModelRev;
        }
    }
}
