/*
 * Immutable record of a value scanned for a serial-number variable. It pairs the scanned string
 * with that variable's serial-number describer, and both are set once in the constructor.
 */
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.State
{
    internal class QuickSerialNumberScanned
    {
        #region Properties
        
        public string ValueScanned { get; }
        
        public ISerialNumberVariableDescriber SerialNumberVariable { get; }
        #endregion

        #region Constructors

        public QuickSerialNumberScanned(string value, ISerialNumberVariableDescriber variable)
        {
            ValueScanned = value;
            SerialNumberVariable = variable;
        }
        #endregion
    }
}
