/*
 * Contract for a component that listens to IActionSetter sources and evaluates and executes
 * actions. It also has methods to clear actions and results and to toggle executor activation.
 */
using System.Threading.Tasks;

namespace ValvaRex.Workflows.Interfaces
{
    /// <summary>
    /// Defines an action handler.
    /// </summary>
    public interface IActionHandler
    {
        Task<IActionResult> EvaluateAndExecuteActions();

        void ListenActionSetter(IActionSetter actionSetter);

        void StopListenActionSetter(IActionSetter actionSetter);

        void StopListenAllActionSetter();

        void ClearActions();

        void ClearActionResults();

        void SetExecutorActivation(bool activate);
    }
}
