/*
 * Holds the current workflow step state. The setter rejects null through Condition, so
 * CleanCurrentStepState is the only way to reset it to null.
 */
using Conditions;
using ValvaRex.Workflow.State;

namespace ValvaRex.Device.Workflow.Caching
{
    public class WorkflowStateRepository
    {
        IStepStateBase _CurrentStepState;

        public IStepStateBase CurrentStepState
        {
            get
            {
                return _CurrentStepState;
            }
            set
            {
                Condition.Requires(value, nameof(value)).IsNotNull();

                _CurrentStepState = value;
            }
        }

        public void CleanCurrentStepState()
        {
            _CurrentStepState = null;
        }
    }
}
