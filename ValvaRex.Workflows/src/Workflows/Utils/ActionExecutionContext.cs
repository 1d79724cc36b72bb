/*
 * Holds the two required callbacks that ActionExecutor invokes around each action. BeforeExecution
 * runs just before dispatch, and AfterExecution runs in a finally block, so it runs even when the
 * action throws. Both are fixed at construction.
 */
using System;
using Conditions;
using ValvaRex.Workflows.Interfaces;

namespace ValvaRex.Workflows.Workflows.Utils
{
    public class ActionExecutionContext : IActionExecutionContext
    {
        private Action innerBeforeExecution;
        private Action innerAfterExecution;

        public ActionExecutionContext(Action beforeExecution, Action afterExecution)
        {
            Condition.Requires(beforeExecution).IsNotNull();
            Condition.Requires(afterExecution).IsNotNull();

            innerAfterExecution = afterExecution;
            innerBeforeExecution = beforeExecution;
        }

        public Action BeforeExecution
        {
            get { return innerBeforeExecution;  }
        }

        public Action AfterExecution
        {
            get { return innerAfterExecution; }
        } 
    }
}
