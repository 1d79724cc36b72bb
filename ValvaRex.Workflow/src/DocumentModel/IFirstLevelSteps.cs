using System;
using System.Threading.Tasks;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questa interfaccia descrive tutti gli steps di primo livello del modello.
    /// </summary>
    internal interface IFirstLevelSteps : ISteps<IFirstLevelStep>
    {
        /// <summary>
        /// Questo metodo restituisce la lista complessiva di items di tutti gli steps, senza ordine particolare.
        /// </summary>
        IItems GetItems();

        /// <summary>
        /// Questo metodo restituisce un Optional: StepBase viene restituito se lo step richiesto è stato trovato, altrimenti lo step non viene restituito
        /// </summary>
        IFirstLevelStep GetStep(IStepBaseDescriber stepDescriber);

        /// <summary>
        /// Questo metodo avvia la quick action sulla collection.
        /// </summary>
        void ForEach(Action<IFirstLevelStep> action);

        /// <summary>
        /// Questo metodo avvia la quick action in modalità asincrona sulla collection.
        /// </summary>
        Task ForEachAsync(Func<IFirstLevelStep, Task> action);
    }
}
