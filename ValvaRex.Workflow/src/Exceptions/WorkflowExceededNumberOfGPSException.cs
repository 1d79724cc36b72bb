/*
 * Reports that the GPS limit was exceeded. Only the limit enters the message, so a maximum of 3
 * gives "Number of GPS exceeded. The limit is 3 GPS.", while the number taken is kept only as a
 * property.
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowExceededNumberOfGPSException : WorkflowException
    {
        private const string _Message = "Number of GPS exceeded. The limit is {0} GPS.";

        private readonly int _NumberOfGPSTaken;
        private readonly int _MaxNumberOfGPS;

        public int NumberOfGPSTaken => _NumberOfGPSTaken;

        public int MaxNumberOfGPS => _MaxNumberOfGPS;

        internal WorkflowExceededNumberOfGPSException(int maxNumberOfGPS, int numberOfGPSTaken) : base(string.Format(_Message, maxNumberOfGPS))
        {
            _MaxNumberOfGPS = maxNumberOfGPS;
            _NumberOfGPSTaken = numberOfGPSTaken;
        }
    }
}
