/*
 * Internal validation contracts: the base info names the variable, carries its step and model
 * revision ids and an IsValid flag; the not-valid variant adds errors, each with a message and
 * integer code.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflow.ViewModels
{
    internal interface IViewModelValidationError
    {
        string Message { get; }

        int ErrorCode { get; }
    }

    internal interface IViewModelValidationInfo
    {
        bool IsValid { get; }

        string VariableName { get; }

        string VariableLabel { get; }

        long IdVariable { get; }

        long IdStep { get; }

        long IdModelRevision { get; }
    }

    internal interface IViewModelNotValidValidationInfo : IViewModelValidationInfo
    {
        IEnumerable<IViewModelValidationError> Errors { get; }
    }
}
