/*
 * Validation result for a variable that failed its checks: IsValid is always false, and the errors
 * are those passed in, an empty sequence when none are given. Identity fields go to the base
 * class.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflow.ViewModels
{
    internal class ViewModelNotValidValidationInfo : ViewModelValidationInfo, IViewModelNotValidValidationInfo
    {
        private IEnumerable<IViewModelValidationError> _Errors;

        public ViewModelNotValidValidationInfo(string variableName, string variableLabel, long idVariable, long idStep,
                                               long idModelRev, params IViewModelValidationError[] errors)
            : base(variableName, variableLabel, idVariable, idStep, idModelRev)
        {
            _Errors = errors;

        }

        public override bool IsValid => false;

        public IEnumerable<IViewModelValidationError> Errors => _Errors;
    }
}
