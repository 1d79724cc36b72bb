/*
 * Contract for filtering a list of actions against an incoming action and choosing one to execute.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflows.Interfaces
{
    public interface IActionManager
    {
        void IncomeVariableFilter(IAction incomeVariable, IList<IAction> listOfAction);

        IAction ChooseActionToExecute(IList<IAction> listOfAction);
    }
}
