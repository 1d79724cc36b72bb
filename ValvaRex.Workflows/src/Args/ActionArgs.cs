using System;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflows.Interfaces;

namespace ValvaRex.Workflows.Args
{
    public class ActionArgs : IAction
    {
        private readonly ActionEnum innerAction;
        private ActionStatus innerStatus;
        private readonly ActionBehaviour innerBehaviour;
        private DateTime innerCreationDateime;
        private DateTime? innerExecutionDatetime;

        public ActionArgs(ActionEnum actionToDo, ActionBehaviour actionBehaviour)
        {
            innerAction = actionToDo;
            innerStatus = ActionStatus.ToDo;
            innerCreationDateime = DateTime.Now;
            innerBehaviour = actionBehaviour;
        }

        public async Task<IActionResult> Execute(IActionExecutor executor)
        {
            Condition.Requires(executor).IsNotNull();

            var result = await executor.ExecuteAction(this);

            // Stamped before the status is mapped, so it is set even when an unknown status throws
            // below.
            innerExecutionDatetime = DateTime.Now;

            switch (result.Status)
            {
                case Utils.ActionResultStatus.Completed:
                    innerStatus = ActionStatus.Done;
                    break;
                case Utils.ActionResultStatus.Failed:
                    innerStatus = ActionStatus.Failed;
                    break;
                // Any result status other than Completed or Failed throws here, and Status keeps
                // its previous value.
                default:
                    throw new NotImplementedException();
            }
            Condition.Ensures(result).IsNotNull();

            return result;
        }

        public ActionEnum Action
        {
            get { return innerAction; }
        }

        public ActionStatus Status
        {
            get { return innerStatus; }
        }

        public ActionBehaviour Behaviour
        {
            get { return innerBehaviour; }
        }

        public DateTime CreationDatetime
        {
            get { return innerCreationDateime; }
        }

        public DateTime? ExecutionDatetime
        {
            get { return innerExecutionDatetime; }
        }
    }
}
