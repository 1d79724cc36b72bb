using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.Save;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Interfaccia comune a tutti gli stati del compilazione workflow
    /// che esclude gli step ripetuti dalle operazioni non preventivabili
    /// </summary>
    public interface IFirstLevelState : IStepStateBase
    {
        /// <summary>
        /// Salva il documento corrente
        /// </summary>
        /// <param name="suspend">Se true lo stato del documento viene impostato a sospeso, se false o in caso di errore lo stato è invariato</param>
        Task<IWorkflowSaveData> SaveAsync(bool suspend);

        /// <summary>
        /// Abortisce il documento corrente
        /// </summary>
        Task<IWorkflowSaveData> AbortAsync();

        /// <summary>
        /// Lo stato corrente è quello dell'ultimo step del documento?
        /// </summary>
        bool IsLastStep { get; }

        /// <summary>
        /// Lo stato corrente è quello del primo step del documento?
        /// </summary>
        bool IsFirstStep { get; }

    }
}
