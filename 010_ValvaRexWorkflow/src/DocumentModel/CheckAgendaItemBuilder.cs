using Conditions;
using System.Threading.Tasks;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds agenda items only for check variables stored as bits. Only empty, non-fixed items can
    /// be created.
    /// </summary>
    internal class CheckAgendaItemBuilder : ICheckAgendaItemBuilder
    {
        #region Fields
        private readonly ICheckVariableDescriber _VariableDescriber;
        #endregion

        /// <summary>
        /// Fails with ArgumentException when the input type is not Check or the value type is not
        /// Bit.
        /// </summary>
        public CheckAgendaItemBuilder(ICheckVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Check,
                    "Wrong variable describer. Must be a 'Check' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Bit,
                    "Wrong variable describer value. Must be a 'Bit' type.");

            _VariableDescriber = variableDescriber;
        }

        #region ICheckAgendaItemBuilder Members
        public Task<IAgendaItem> CreateAsync(int index)
        {
            IAgendaItem item = new CheckAgendaItem(_VariableDescriber, index, false);
            return Task.FromResult(item);
        }
        #endregion
    }
}
