using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Stato per lo step ripetuto successivo a un'eccezione sollevata dalla lettura del numero di serie rapido, che espone una proprietà che contiene l'eccezione di workflow sollevata
    /// </summary>
    public interface IQuickSerialNumberErrorRepeatedStepState : IRepeatedStepState
    {
        /// <summary>
        /// Eccezione di workflow sollevata
        /// </summary>
        WorkflowException QuickSerialNumberWorkflowException { get; }
    }
}
