/*
 * Collects actions raised by subscribed IActionSetter events into a pending list and runs them
 * through an IActionExecutor. The IActionManager decides how an incoming action enters the list
 * and which pending action runs next. An action marked ExecuteImmediately runs as soon as it
 * arrives; the others wait for EvaluateAndExecuteActions. Every execution records its result and
 * empties the whole pending list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflows.Args;
using ValvaRex.Workflows.Interfaces;
using ValvaRex.Workflows.Utils;

namespace ValvaRex.Workflows.Managers
{
    public class ActionHandler : IActionHandler
    {
        private readonly IActionExecutor _actionExecutor;
        private readonly IActionManager _actionManager;

        /// <summary>
        /// Pending actions. The manager appends to this same list, and it is cleared after every
        /// execution and by ClearActions.
        /// </summary>
        private List<IAction> listOfAction = new List<IAction>();
        private List<IActionResult> listOfResult = new List<IActionResult>();
        private List<IActionSetter> listOfActionSetter = new List<IActionSetter>();


        public ActionHandler(IActionExecutor executor, IActionManager manager)
        {
            if (executor == null)
                throw new ArgumentNullException(nameof(executor));
            _actionExecutor = executor;

            if (manager == null)
                throw new ArgumentNullException(nameof(manager));
            _actionManager = manager;
        }

        /// <summary>
        /// Handler for each subscribed setter's ActionSet event. Because it is async void, the
        /// raiser does not wait for the execution and does not receive its exceptions.
        /// </summary>
        private async void ActionHandle(object sender, IAction e)
        {
            Condition.Requires(e).IsNotNull();

            _actionManager.IncomeVariableFilter(e, listOfAction);

            if (e.Behaviour == ActionBehaviour.ExecuteImmediately)
            {
                await ExecuteAction(e);
            }



        }

        public void ListenActionSetter(IActionSetter actionSetter)
        {
            if (actionSetter == null)
                throw new ArgumentNullException(nameof(actionSetter));

            // Duplicates are found by reference equality, so the same setter cannot be subscribed
            // twice.
            if(listOfActionSetter.Where(a => a == actionSetter).FirstOrDefault() != null)
            {
                throw new Exception("actionSetter already set");
            }

            listOfActionSetter.Add(actionSetter);

            actionSetter.ActionSet += ActionHandle;
        }

        public void StopListenActionSetter(IActionSetter actionSetter)
        {
            if (actionSetter == null)
                throw new ArgumentNullException(nameof(actionSetter));

            IActionSetter aSetter = listOfActionSetter.Where(a => a == actionSetter).FirstOrDefault();

            if (aSetter == null)
            {
                throw new Exception("actionSetter not found");
            }

            aSetter.ActionSet -= ActionHandle;

            listOfActionSetter.Remove(actionSetter);
        }

        public void StopListenAllActionSetter()
        {
            listOfActionSetter.ForEach(a => a.ActionSet -= ActionHandle);

            listOfActionSetter.Clear();
        }

        public async Task<IActionResult> EvaluateAndExecuteActions()
        {
            IAction actionToExecute = _actionManager.ChooseActionToExecute(listOfAction);

            if (actionToExecute == null)
            {
                return null;
            }

            return await ExecuteAction(actionToExecute);
        }


        private async Task<IActionResult> ExecuteAction(IAction actionToExecute)
        {
            // With the executor deactivated nothing runs, and both the pending list and the stored
            // results stay as they are.
            if (!_actionExecutor.Activated)
            {
                return null;
            }

            IActionResult result = null;

            if (actionToExecute != null)
            {
                result = await actionToExecute.Execute(_actionExecutor);
            }

            Condition.Ensures(result).IsNotNull();

            listOfResult.Add(result);

            // Clears every pending action, not only the one that ran. For example, with three
            // actions queued, executing the first discards the other two.
            listOfAction.Clear();

            return result;
        }


        public void ClearActions()
        {
            listOfAction.Clear();
        }

        public void SetExecutorActivation(bool activate)
        {
            _actionExecutor.Activated = activate;
        }


        public void ClearActionResults()
        {
            listOfResult.Clear();
        }
    }
}
