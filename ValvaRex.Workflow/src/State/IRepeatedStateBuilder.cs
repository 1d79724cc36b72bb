/*
 * Builds a repeated-step state from a step navigator and a scanned quick serial number; the second
 * overload also receives a WorkflowException.
 */
using ValvaRex.Workflow.Workflow;
using System.Threading.Tasks;
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.State
{
    interface IRepeatedStateBuilder
    {
        Task<IStepStateBase> CreateState(IStepNavigator navigator, QuickSerialNumberScanned quickSerialNumber);
        Task<IStepStateBase> CreateState(
            IStepNavigator navigator,
            QuickSerialNumberScanned quickSerialNumber,
            WorkflowException ex);
    }
}
