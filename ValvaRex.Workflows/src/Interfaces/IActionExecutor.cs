/*
 * Contract for an object that runs an IAction and exposes an activation flag and an execution
 * context.
 */
using System.Threading.Tasks;

namespace ValvaRex.Workflows.Interfaces
{
    public interface IActionExecutor
    {
        Task<IActionResult> ExecuteAction(IAction a);

        bool Activated { get; set; }

        IActionExecutionContext ExecutionContext { get; }
    }
}
