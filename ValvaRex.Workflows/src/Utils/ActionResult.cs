/*
 * Immutable pairing of an action with the status its execution produced. ActionArgs.Execute maps
 * Completed to Done and Failed to Failed, and throws on any other status.
 */
using ValvaRex.Workflows.Interfaces;

namespace ValvaRex.Workflows.Utils
{
    public class ActionResult: IActionResult
    {
        private readonly ActionResultStatus innerStatus;
        private readonly IAction innerAction;

        public ActionResult(IAction action, ActionResultStatus status)
        {
            innerStatus = status;
            innerAction = action;
        }


        public ActionResultStatus Status
        {
            get { return innerStatus; }
        }

        public IAction Action
        {
            get { return innerAction; }
        }
    }
}
