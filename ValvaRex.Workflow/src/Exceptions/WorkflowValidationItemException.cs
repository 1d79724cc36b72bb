/*
 * Reports validation failures for a single variable by wrapping a validation info object. Its id,
 * name, label and error codes are read from that object on each access rather than stored here.
 */
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Eccezione lanciata quando una proprietà violi un requisito di validazione.
    /// </summary>
    public class WorkflowValidationItemException : WorkflowException
    {
        private const string _Message = "There were validation errors in variable {0}";

        private readonly IViewModelNotValidValidationInfo _NotValidValidationInfo;

        internal WorkflowValidationItemException(IViewModelNotValidValidationInfo notValidValidationInfo)
            : base(string.Format(_Message, notValidValidationInfo?.VariableName))
        {
            Condition.Requires(notValidValidationInfo, nameof(notValidValidationInfo)).IsNotNull();
            _NotValidValidationInfo = notValidValidationInfo;
        }

        public long IdVariable => _NotValidValidationInfo.IdVariable;
        public string VariableName => _NotValidValidationInfo.VariableName;
        public string VariableLabel => _NotValidValidationInfo.VariableLabel;
        /// <summary>
        /// Projects each error to its integer code, and the projection is lazy.
        /// </summary>
        public IEnumerable<int> Errors => _NotValidValidationInfo.Errors.Select(e => e.ErrorCode);
    }
}
