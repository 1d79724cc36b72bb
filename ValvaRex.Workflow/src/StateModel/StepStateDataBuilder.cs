/*
 * Builds the state data for a step that is not repeated. Each variable describer contributes one
 * enabling item at index 0.
 */
using Conditions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.StateModel
{
    internal class StepStateDataBuilder : IStepStateDataBuilder
    {
        #region Fields
        private readonly List<IVariableDescriber> _VariableDescribers;
        #endregion

        public StepStateDataBuilder(IEnumerable<IVariableDescriber> variableDescribers)
        {
            // Variable ids must be unique, so one variable cannot give two items at the same
            // index. An empty list passes, since 0 equals 0.
            Condition.Requires(variableDescribers, "variableDescribers")
                .IsNotNull()
                .Evaluate(v => v.Select(d => d.IdVariable).Distinct().Count() == v.Count());

            _VariableDescribers = variableDescribers.ToList();
        }

        #region IStepStateDataBuilder Members
        public Task<IStateData> Create()
        {
            // The step has one instance, so every item is created at index 0.
            var items = new StateItems(_VariableDescribers.Select(d => d.GetEnablingStateItemBuilder().Create(0)));
            IStateData data = new StateData(items);
            return Task.FromResult(data);
        }
        #endregion
    }
}
