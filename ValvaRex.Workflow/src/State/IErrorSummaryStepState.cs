using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Stato per lo step di riepilogo, che espone una proprietà che contiene l'eccezione di workflow sollevata
    /// </summary>
    public interface IErrorSummaryStepState : ISummaryStepState
    {
        /// <summary>
        /// Eccezione di workflow sollevata
        /// </summary>
        WorkflowException SummaryWorkflowException { get; }
    }
}
