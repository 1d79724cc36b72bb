using System.Threading.Tasks;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Builds the summary step from repeated steps and agenda steps that are already built. It does
    /// not build them itself.
    /// </summary>
    internal interface ISummaryStepBuilder
    {
        /// <summary>
        /// Metodo per la creazione di un summary step; avviene solo al rebuild
        /// della struttura del model.
        /// </summary>
        Task<ISummaryStep> CreateAsync(IRepeatedSteps repeatedSteps, IAgendaSteps agendaSteps);
    }
}
