/*
 * Holds a step's enabling state items and rejects, at construction, any collection that contains a
 * different kind of item.
 */
using Conditions;
using System.Linq;

namespace ValvaRex.Workflow.StateModel
{
    internal class StateData : IStateData
    {
        #region Fields
        private readonly IStateItems _EnablingStateItems;
        #endregion

        public StateData(IStateItems enablingStateItems)
        {
            // GetEnumerableStateItems yields clones, so the type check runs over copies of every
            // item.
            Condition.Requires(enablingStateItems)
                .IsNotNull()
                .Evaluate(enablingStateItems.GetEnumerableStateItems().All(i => i is IEnablingStateItem));
            _EnablingStateItems = enablingStateItems;
        }

        public IStateItems EnablingStateItems => _EnablingStateItems;
    }
}
