/*
 * Read-only description of one step in a model revision, keyed by IdModelRev and IdStep. Beside
 * those keys it carries two more step ids, IdStepYes and IdStepNo, and several condition, message,
 * parameter and formula texts. Everything is set once by the constructor.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class ModelStep : IModelStep
    {
        public long IdModelRev { get; }

        public long IdStep { get; }

        public string TxTitle { get; }

        public string CdStepType { get; }

        public string TxMessage { get; }

        public string TxYesCondition { get; }

        public long IdStepYes { get; }

        public long IdStepNo { get; }

        public string CdExitStatus { get; }

        public string CdExitStatusCause { get; }

        public string TxParams { get; }

        public string TxCheckCondition { get; }

        public string TxCheckMessage { get; }

        public string TxRepeaterCheckCondition { get; }

        public string TxRepeaterCheckMessage { get; }

        public string TxDesignerParams { get; }

        /// <summary>
        /// ModelVariable has a property of the same name; the two are separate values with no link
        /// between them in this code.
        /// </summary>
        public string TxValueFormula { get; }

        /// <summary>
        /// Stores all seventeen arguments without checks. Nothing here confirms that IdStepYes or
        /// IdStepNo name a step of the same IdModelRev. The condition strings are kept as raw text
        /// and are not parsed.
        /// </summary>
        public ModelStep(long idModelRev, long idStep, string txTitle, string cdStepType, string txMessage, string txYesCondition, long idStepYes, long idStepNo, string cdExitStatus, string cdExitStatusCause, string txParams, string txCheckCondition, string txCheckMessage, string txRepeaterCheckCondition, string txRepeaterCheckMessage, string txDesignerParams, string txValueFormula)
        {
            IdModelRev = idModelRev;
            IdStep = idStep;
            TxTitle = txTitle;
            CdStepType = cdStepType;
            TxMessage = txMessage;
            TxYesCondition = txYesCondition;
            IdStepYes = idStepYes;
            IdStepNo = idStepNo;
            CdExitStatus = cdExitStatus;
            CdExitStatusCause = cdExitStatusCause;
            TxParams = txParams;
            TxCheckCondition = txCheckCondition;
            TxCheckMessage = txCheckMessage;
            TxRepeaterCheckCondition = txRepeaterCheckCondition;
            TxRepeaterCheckMessage = txRepeaterCheckMessage;
            TxDesignerParams = txDesignerParams;
            TxValueFormula = txValueFormula;
        }
    }
}
