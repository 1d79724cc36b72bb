/*
 * Contract for one action: it reports its kind, status, behaviour, creation time and optional
 * execution time, and runs given an IActionExecutor.
 */
using ValvaRex.Workflows.Args;
using System;
using System.Threading.Tasks;

namespace ValvaRex.Workflows.Interfaces
{
    public interface IAction
    {
        Task<IActionResult> Execute(IActionExecutor executor);

        ActionEnum Action { get; }

        ActionStatus Status { get; }

        ActionBehaviour Behaviour { get; }

        DateTime CreationDatetime { get; }

        DateTime? ExecutionDatetime { get; }
    }
}
