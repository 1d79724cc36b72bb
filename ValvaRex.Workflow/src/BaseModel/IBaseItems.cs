/*
 * Describes a counted collection of items that can list the variable describers behind them.
 */
using System.Collections.Generic;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.BaseModel
{
    internal interface IBaseItems
    {
        IEnumerable<IVariableDescriber> GetVariableDescribers();
        int Count { get; }
    }
}
