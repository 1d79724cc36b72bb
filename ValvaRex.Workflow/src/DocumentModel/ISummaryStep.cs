using System.Collections.Generic;
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Step utilizzato per descrivere il livello superiore di RepeatedSteps.
    /// </summary>
    internal interface ISummaryStep : IFirstLevelStep, INonAgendaStep
    {
        /// <summary>
        /// Proprietà per il recupero degli step contenenti tipicamente SerialNumberVariable.
        /// </summary>
        IRepeatedSteps Steps { get; }

        /// <summary>
        /// Proprietà per il recupero degli step contenenti solo agendaitems.
        /// </summary>
        IAgendaSteps AgendaSteps { get; }

        /// <summary>
        /// Proprietà che restituisce tutte le variabili calcolate formula del repeater step, utilizzato nelle formule
        /// all'interno del repeater step stesso.
        /// </summary>
        IItems RepeaterFormulaItems { get; }

        /// <summary>
        /// Proprietà che restituisce la lista di indici in uso
        /// </summary>
        IEnumerable<int> AvailableIndexes { get; }
    }
}
