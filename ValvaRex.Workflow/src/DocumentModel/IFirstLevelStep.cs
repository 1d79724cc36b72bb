/*
 * A non-agenda step with a step date and the items used for formula evaluation.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IFirstLevelStep :
        INonAgendaStep
    {
        IItems GetItemsForFormulaEvaluation();
        DateTime StepDate { get; }
    }
}
