/*
 * Reports exceeding the user list searcher limit. Arguments come in the order maximum, then count
 * taken, and both are ints, so swapped arguments would compile unnoticed. Only the maximum appears
 * in the message, for example "The limit is 4 user list searchers.", and both numbers stay
 * readable as properties.
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowExceededNumberOfUserListSearchersException : WorkflowException
    {
        private const string _Message = "Number of user list searchers exceeded. The limit is {0} user list searchers.";

        private readonly int _NumberOfUserListSearchersTaken;
        private readonly int _MaxNumberOfUserListSearchers;

        public int NumberOfUserListSearchersTaken => _NumberOfUserListSearchersTaken;

        public int MaxNumberOfUserListSearchers => _MaxNumberOfUserListSearchers;

        internal WorkflowExceededNumberOfUserListSearchersException(int maxNumberOfUserListSearchers, int numberOfUserListSearchersTaken) : base(string.Format(_Message, maxNumberOfUserListSearchers))
        {
            _MaxNumberOfUserListSearchers = maxNumberOfUserListSearchers;
            _NumberOfUserListSearchersTaken = numberOfUserListSearchersTaken;
        }
    }
}
