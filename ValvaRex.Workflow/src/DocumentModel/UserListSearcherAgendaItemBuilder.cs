/*
 * Builds user list searcher agenda items from a describer with UserListSearcher input and a Text
 * value. CreateAsync then wraps a new item at the caller's index in a completed task.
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
    internal partial class UserListSearcherAgendaItemBuilder : IUserListSearcherAgendaItemBuilder
    {
        #region Private Fields

        private readonly IUserListSearcherVariableDescriber _VariableDescriber;
     
        #endregion

        #region Constructors

        public UserListSearcherAgendaItemBuilder(IUserListSearcherVariableDescriber variableDescriber)
        {
            // The null check runs first because the type checks below read InputType and ValueType
            // from the describer.
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            // The describer must be a user list searcher input holding Text; other combinations throw
            // ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.UserListSearcher, "Wrong variable describer. Must be a 'User list searcher' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            // The describer is stored as given and passed to every item this builder creates, so
            // all of those items share it.
            _VariableDescriber = variableDescriber;
        }
        
		#endregion

		#region IAgendaItemBuilder

        public Task<IAgendaItem> CreateAsync(Int32 index)
        {
            // The index is used as is, with no range check, and the fixed-value flag is always
            // false here.
            return Task.FromResult<IAgendaItem>(new UserListSearcherAgendaItem(_VariableDescriber, index, false));
        }

		#endregion
    }
}
