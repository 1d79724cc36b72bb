/*
 * Reports exceeding the photo limit. The constructor takes the maximum first and the count taken
 * second, and only the maximum is formatted in, so 5 gives "The limit is 5 photos."
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowExceededNumberOfPhotosException : WorkflowException
    {
        private const string _Message = "Number of photos exceeded. The limit is {0} photos.";

        private readonly int _NumberOfPhotosTaken;
        private readonly int _MaxNumberOfPhotos;

        public int NumberOfPhotosTaken => _NumberOfPhotosTaken;

        public int MaxNumberOfPhotos => _MaxNumberOfPhotos;

        internal WorkflowExceededNumberOfPhotosException(int maxNumberOfPhotos, int numberOfPhotosTaken) : base(string.Format(_Message, maxNumberOfPhotos))
        {
            _MaxNumberOfPhotos = maxNumberOfPhotos;
            _NumberOfPhotosTaken = numberOfPhotosTaken;
        }
    }
}
