using System.Collections.Generic;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Stato degli step ripetuti del compilazione workflow
    /// </summary>
    public interface IRepeatedStepState : IStepStateBase
    {
        /// <summary>
        /// Restituisce true se in questo step tutti i pulsanti del repeater sono stati premuti automaticamente
        /// </summary>
        bool AutomaticNextRequested { get; }

        /// <summary>
        /// Indice dello step ripetuto
        /// </summary>
        long Index { get; }

        /// <summary>
        /// View models degli elementi visibili dello step
        /// </summary>
        IEnumerable<IWorkflowViewModel> ViewModels { get; }

        /// <summary>
        /// Lo step è in fase di ricalcolo
        /// </summary>
        bool IsRecomputing { get; }

        /// <summary>
        /// Evento all'avvenuta pressione automatica dei pulsanti del repeater
        /// </summary>
        AsyncRepeatedAutomaticNextEventHandler AutomaticNext { get; set; }
    }
}
