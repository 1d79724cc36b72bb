/*
 * Pairs a numeric validation error code with its message; both are set once in the constructor and
 * never change.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.ViewModels
{
    internal class ViewModelValidationError : IViewModelValidationError
    {
        public string Message { get; }
        public int ErrorCode { get; }

        public ViewModelValidationError(int errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            Message = errorMessage;
        }


    }
}
