/*
 * Builds signature agenda items. Only a describer with Sign input and an Image value is accepted.
 * CreateAsync returns a new SignatureAgendaItem at the given index, wrapped in a completed task
 * with no asynchronous work.
 */
#region Usings

using System;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal partial class SignatureAgendaItemBuilder : ISignatureAgendaItemBuilder
    {
        #region Private Fields

        private readonly ISignatureVariableDescriber _VariableDescriber;
        
        #endregion

        #region Constructors

        public SignatureAgendaItemBuilder(ISignatureVariableDescriber variableDescriber)
        {
            // A null describer fails here with the library's null-argument error, before the type
            // checks below dereference it.
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            // Both conditions are evaluated on the same chain. A mismatch throws ArgumentException
            // carrying that condition's message.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Sign, "Wrong variable describer. Must be a 'Sign' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, "Wrong variable describer value. Must be a 'Image' type.");

            _VariableDescriber = variableDescriber;
        }
        
		#endregion

		#region IAgendaItemBuilder

        public Task<IAgendaItem> CreateAsync(Int32 index)
        {
            // The fixed-value flag is always false for items made here.
            return Task.FromResult<IAgendaItem>(new SignatureAgendaItem(_VariableDescriber, index, false));
        }

		#endregion
	}
}
