/*
 * Reports that the user-list searcher of a variable could not filter values from its repositories.
 * It keeps the variable's id and name for callers, and only the name appears in the message.
 */
using Conditions;
using System;

namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Eccezione lanciata nel caso in cui la UserlistSearcher non riesca a filtrare i valori dai repository associati
    /// </summary>
    public class WorkflowUserListSearcherRepositoryException : WorkflowException
	{
		private const string _Message = "User list searcher {0} could not filter values.";

        private long _IdVariable;
        public long IdVariable => _IdVariable;

        private string _VariableName;
        public string VariableName => _VariableName;

        internal WorkflowUserListSearcherRepositoryException(long idVariable, string variableName)
			: base(string.Format(_Message, variableName))
		{
			_IdVariable = idVariable;
            _VariableName = variableName;
		}

		/// <summary>
		/// Wraps the underlying failure. This constructor also rejects a null inner exception.
		/// </summary>
		internal WorkflowUserListSearcherRepositoryException(long idVariable, string variableName, Exception innerException)
			: base(string.Format(_Message, variableName), innerException)
		{
			innerException.Requires(nameof(innerException)).IsNotNull();

			_IdVariable = idVariable;
			_VariableName = variableName;
		}
	}
}
