/*
 * Creates enabling state items for one variable describer, each tied to the index it is given.
 */
using Conditions;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.StateModel
{
    internal class EnablingStateItemBuilder : IEnablingStateItemBuilder
    {
        #region Fields
        private readonly IVariableDescriber _VariableDescriber;
        #endregion

        public EnablingStateItemBuilder(IVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber)
                .IsNotNull();

            _VariableDescriber = variableDescriber;
        }

        #region IStateItemBuilder Members
        /// <summary>
        /// Makes a new item for each call; nothing is cached between indexes.
        /// </summary>
        public IStateItem Create(int index)
        {
            return new EnablingStateItem(_VariableDescriber, index);
        }
        #endregion
    }
}
