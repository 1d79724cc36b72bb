/*
 * Reports exceeding the signature limit. Both numbers are stored unchecked, so nothing requires
 * the taken count to be above the maximum. Only the maximum is formatted in; for example, 2 gives
 * "The limit is 2 signatures."
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowExceededNumberOfSignaturesException : WorkflowException
    {
        private const string _Message = "Number of signatures exceeded. The limit is {0} signatures.";

        private readonly int _NumberOfSignaturesTaken;
        private readonly int _MaxNumberOfSignatures;

        public int NumberOfSignaturesTaken => _NumberOfSignaturesTaken;

        public int MaxNumberOfSignatures => _MaxNumberOfSignatures;

        internal WorkflowExceededNumberOfSignaturesException(int maxNumberOfSignatures, int numberOfSignaturesTaken) : base(string.Format(_Message, maxNumberOfSignatures))
        {
            _MaxNumberOfSignatures = maxNumberOfSignatures;
            _NumberOfSignaturesTaken = numberOfSignaturesTaken;
        }
    }
}
