using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.Save;

namespace ValvaRex.Workflow.Save
{
    /// <summary>
    /// Builds save data from the current model session.
    /// </summary>
    internal interface IWorkflowSaveDataBuilder
    {
        /// <summary>
        /// Metodo per la creazione dell'oggetto SaveData
        /// utilizzato nella serializzazione degli items.
        ///
        /// Gli steps vengono individuati in base
        /// allo stato di modifica durante la sessione di compilazione.
        ///
        /// Le immagini grandi vengono generate in base allo stato di modifica rispetto
        /// alla sessione precedente.
        /// </summary>
        Task<IWorkflowSaveData> CreateAsync(bool suspend);

        /// <summary>
        /// Metodo per la creazione dell'oggetto SaveData abort utilizzato nel caso di uscita
        /// dal workflow senza salvataggio.
        /// </summary>
        Task<IWorkflowSaveData> AbortAsync();

        /// <summary>
        /// Metodo per la creazione dell'oggetto SaveData che non considera dalla serializzazione le immagini.
        /// </summary>
        Task<IWorkflowSaveData> CreateWithoutImagesAsync();

        /// <summary>
        /// Metodo che prendendo il save data avvalora il content delle variabili aventi immagini con il serial delle immagini.
        /// </summary>
        Task<IWorkflowSaveData> AppendImagesAsync(IWorkflowSaveData saveData);
    }
}
