namespace ValvaRex.Workflow.Infrastructure
{
    using System;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Interfaces;

    /// <summary>
    /// The instance.
    /// </summary>
    internal class Instance : IInstance, ISaveableDTO
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Instance"/> class.
        /// </summary>
        /// <param name="uiInstance">
        /// The ui instance.
        /// </param>
        /// <param name="idModelRevision">
        /// The id model rev.
        /// </param>
        /// <param name="beginDate">
        /// The dt begin.
        /// </param>
        /// <param name="endingDate">
        /// The dt end.
        /// </param>
        /// <param name="idStatus">
        /// The cd status.
        /// </param>
        /// <param name="idFirstStep">
        /// The id step last done.
        /// </param>
        /// <param name="idCurrentStep">
        /// The id step next.
        /// </param>
        /// <param name="idUser">
        /// The id us operator.
        /// </param>
        public Instance(
            Guid uiInstance,
            long idModelRevision,
            DateTime beginDate,
            DateTime endingDate,
            string idStatus,
            long idFirstStep,
            long idCurrentStep,
            long idUser)
        {
            // Every value is stored exactly as passed, with no checks, so a null status or an end
            // time before the begin time is kept as given. The getters are read-only, so the
            // record cannot change after construction.
            this.UiInstance = uiInstance;
            this.IdModelRev = idModelRevision;
            this.DtBegin = beginDate;
            this.DtEnd = endingDate;
            this.CdStatus = idStatus;
            this.IdStepLastDone = idFirstStep;
            this.IdStepNext = idCurrentStep;
            this.IdUsOperator = idUser;
        }

        /// <summary>
        /// Gets the ui instance.
        /// </summary>
        public Guid UiInstance { get; }

        /// <summary>
        /// Gets the id model rev.
        /// </summary>
        public long IdModelRev { get; }

        /// <summary>
        /// Gets the dt begin.
        /// </summary>
        public DateTime DtBegin { get; }

        /// <summary>
        /// Gets the dt end.
        /// </summary>
        public DateTime DtEnd { get; }

        /// <summary>
        /// Gets the cd status.
        /// </summary>
        public string CdStatus { get; }

        /// <summary>
        /// Gets the id step last done.
        /// </summary>
        public long IdStepLastDone { get; }

        /// <summary>
        /// Gets the id step next.
        /// </summary>
        public long IdStepNext { get; }

        /// <summary>
        /// Gets the id us operator.
        /// </summary>
        public long IdUsOperator { get; }
    }
}
