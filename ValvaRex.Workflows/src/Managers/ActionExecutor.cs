/*
 * Runs a single action by dispatching on its ActionEnum kind to one of three caller-supplied async
 * delegates. Each call is wrapped between the execution context's BeforeExecution and
 * AfterExecution callbacks. All four constructor arguments are required. The Activated flag is
 * only stored here; ActionHandler reads it to decide whether to call the executor at all.
 */
using System;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflows.Args;
using ValvaRex.Workflows.Interfaces;
using ValvaRex.Workflows.Utils;

namespace ValvaRex.Workflows.Managers
{
    public class ActionExecutor : IActionExecutor
    {
        private readonly Func<IAction, Task<IActionResult>> GoForward;
        private readonly Func<IAction, Task<IActionResult>> GoBack;
        private readonly Func<IAction, Task<IActionResult>> Exit;
        private readonly IActionExecutionContext innerExecutionContext;

        public bool Activated
        {
            get { return _activated; }
            set { _activated = value; }
        }

        public IActionExecutionContext ExecutionContext
        {
            get { return innerExecutionContext;  }
        }

        /// <summary>
        /// Starts true, so a new executor runs actions until ActionHandler.SetExecutorActivation
        /// switches it off.
        /// </summary>
        private bool _activated = true;

        public ActionExecutor(Func<IAction, Task<IActionResult>> goForward, Func<IAction, Task<IActionResult>> goBack, Func<IAction, Task<IActionResult>> exit, IActionExecutionContext executionContext)
        {
            if (goForward == null)
                throw new ArgumentNullException(nameof(goForward));
            GoForward = goForward;

            if (goBack == null)
                throw new ArgumentNullException(nameof(goBack));
            GoBack = goBack;

            if(exit == null)
                throw new ArgumentNullException(nameof(exit));
            Exit = exit;


            if (executionContext == null)
                throw new ArgumentNullException(nameof(executionContext));
            innerExecutionContext = executionContext;

            _activated = true;
        }

        public async Task<IActionResult> ExecuteAction(IAction a)
        {
            Condition.Requires(a).IsNotNull();

            if (a.Status == ActionStatus.Done)
            {
                throw new Exception("Action already done");
            }

            IActionResult result = null;

            try
            {
                innerExecutionContext.BeforeExecution();

                switch (a.Action)
                {
                    case ActionEnum.GoForward:
                        result = await GoForward(a);
                        break;
                    case ActionEnum.GoBack:
                        result = await GoBack(a);
                        break;
                    case ActionEnum.Exit:
                        result = await Exit(a);
                        break;
                    default:
                        throw new Exception("Executor can't exetute this kind of action");
                }
            }
            finally
            {
                // Placed in finally so AfterExecution always follows BeforeExecution, even when a
                // delegate throws or the action kind is unsupported.
                innerExecutionContext.AfterExecution();
            }
            

            // Each delegate must return a non-null result. A null result fails this postcondition
            // after AfterExecution has already run.
            Condition.Ensures(result).IsNotNull();

            return result;
        }
    }
}
