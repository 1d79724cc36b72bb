/*
 * Read-only definition of one step within a model revision.
 */
namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IModelStep
    {
        long IdModelRev { get; }

        long IdStep { get; }

        string TxTitle { get; }

        string CdStepType { get; }

        string TxMessage { get; }

        /// <summary>
        /// TxYesCondition goes with IdStepYes and IdStepNo, so each step names two possible
        /// successor step ids.
        /// </summary>
        string TxYesCondition { get; }

        long IdStepYes { get; }

        long IdStepNo { get; }

        string CdExitStatus { get; }

        string CdExitStatusCause { get; }

        string TxParams { get; }

        /// <summary>
        /// The check condition and the repeater check condition each come with their own message
        /// text.
        /// </summary>
        string TxCheckCondition { get; }

        string TxCheckMessage { get; }

        string TxRepeaterCheckCondition { get; }

        string TxRepeaterCheckMessage { get; }

        string TxDesignerParams { get; }

        string TxValueFormula { get; }
    }
}
