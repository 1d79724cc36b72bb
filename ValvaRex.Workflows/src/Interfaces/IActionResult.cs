/*
 * Pairs an IAction with an ActionResultStatus describing its result.
 */
using ValvaRex.Workflows.Utils;

namespace ValvaRex.Workflows.Interfaces
{
    public interface IActionResult
    {
        ActionResultStatus Status { get; }

        IAction Action { get; }
    }
}
