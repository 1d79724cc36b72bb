using System.Threading.Tasks;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{    
    /// <summary>
    /// State of the summary step of a repeater, with the add, edit and remove commands for repeated
    /// steps.
    /// </summary>
    public interface ISummaryStepState : IFirstLevelState
    {
        /// <summary>
        /// Aggiunge uno step da parte dell'utente
        /// </summary>
        Task<IStepStateBase> Add();

        /// <summary>
        /// Esegue lo Edit di uno step ripetuto richiesto tramite la view
        /// </summary>
        Task<IStepStateBase> Edit(int index);

        /// <summary>
        /// Esegue il remove di uno step ripetuto richiesto tramite la view
        /// </summary>
        Task<IStepStateBase> Remove(int index);

        /// <summary>
        /// Esegue la validazione di uno step ripetuto richiesta tramite la view,controllando anche il validate rapido dell'ultimo documento caricato
        /// </summary>
        Task<IStepStateBase> QuickSerialNumber(string serialNumberScanner);

        /// <summary>
        /// ViewModel che rappresenta il repeater
        /// </summary>
        IRepeaterViewModel RepeaterViewModel { get; }

        /// <summary>
        /// ViewModel che rappresenta il summary
        /// </summary>
        IRepeaterSummaryViewModel SummaryViewModel { get; }

        /// <summary>
        /// True se il salvataggio della workflow tramite nseriali rapidi è possibile, in caso contrario false
        /// </summary>
        bool IsQuickSerialNumberAllowed { get; }

        /// <summary>
        /// Indice dello step da evidenziare
        /// </summary>
        int? IndexHighlighted { get; set; }
    }
}
