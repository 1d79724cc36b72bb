/*
 * Reports that some rows were not generated for a user list, carrying the list code and the codes
 * that failed. The constructor uses Conditions to reject a null or empty code sequence, keeps the
 * sequence as given without copying it, and accepts any userListCode, including null.
 */
using System.Collections.Generic;

using Conditions;


namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowAutoCompilingRowsNotGeneratedException : WorkflowException
    {
        private const string _Message = "Some rows were not generated";

        private IEnumerable<string> _CodesNotGenerated;
        private string              _UserListCode;

        public IEnumerable<string> CodesNotGenerated => _CodesNotGenerated;
        public string              UserListCode      => _UserListCode;

        internal WorkflowAutoCompilingRowsNotGeneratedException(string userListCode, IEnumerable<string> codesNotGenerated) : base(_Message)
        {
            Condition.Requires(codesNotGenerated, nameof(codesNotGenerated)).IsNotNull().IsNotEmpty();
            _CodesNotGenerated = codesNotGenerated;
            _UserListCode = userListCode;
        }
    }
}
