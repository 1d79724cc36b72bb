/*
 * Reports a serial number already present in a repetition. For example, "SN-7" yields "The serial
 * number SN-7 is already present in a repetition", and a null serial formats as empty text.
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowQuickScannedSerialNumberAlreadyPresentInRepeaterException : WorkflowException
    {
        private const string _Message = "The serial number {0} is already present in a repetition";

        internal WorkflowQuickScannedSerialNumberAlreadyPresentInRepeaterException(string serialNumber) : base(string.Format(_Message, serialNumber)) { }
    }
}
