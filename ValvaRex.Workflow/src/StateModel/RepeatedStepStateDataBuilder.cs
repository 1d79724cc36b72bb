/*
 * Builds the state data for one instance of a repeated step. The instance holds one enabling item
 * per variable, all at the same index.
 */
using Conditions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.StateModel
{
    internal class RepeatedStepStateDataBuilder : IRepeatedStepStateDataBuilder
    {
        #region Fields
        private readonly List<IVariableDescriber> _VariableDescribers;
        #endregion

        public RepeatedStepStateDataBuilder(IEnumerable<IVariableDescriber> variableDescribers)
        {
            // All describers must share one step and have distinct variable ids. An empty sequence
            // gives a distinct step count of 0, not 1, so it is rejected.
            Condition.Requires(variableDescribers, "variableDescribers")
                .IsNotNull()
                .Evaluate(v => v.Select(d => d.IdStep).Distinct().Count() == 1)
                .Evaluate(v => v.Select(d => d.IdVariable).Distinct().Count() == v.Count());

            _VariableDescribers = variableDescribers.ToList();
        }

        #region IRepeatedStepStateDataBuilder Members
        public Task<IStateData> Create(int index)
        {
            // Every describer makes its own enabling item for this index, and StateItems sorts
            // them.
            var items = new StateItems(_VariableDescribers.Select(d => d.GetEnablingStateItemBuilder().Create(index)));
            IStateData data = new StateData(items);
            return Task.FromResult(data);
        }
        #endregion
    }
}
