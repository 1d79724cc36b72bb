using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Workflows.Interfaces;

namespace ValvaRex.Workflows.Managers
{
    public class ActionManager: IActionManager
    {
        /// <summary>
        /// Default filter: every incoming action is queued as is. Override it to drop or merge
        /// actions.
        /// </summary>
        public virtual void IncomeVariableFilter(IAction incomeVariable, IList<IAction> listOfAction)
        {
            Condition.Requires(incomeVariable).IsNotNull();
            Condition.Requires(listOfAction).IsNotNull();
            listOfAction.Add(incomeVariable);
        }

        public virtual IAction ChooseActionToExecute(IList<IAction> listOfAction)
        {
            Condition.Requires(listOfAction).IsNotNull();

            return (from a in listOfAction where a.Status == Args.ActionStatus.ToDo select a).FirstOrDefault<IAction>();
        }
    }
}
