/*
 * Holds one step record of a workflow instance as an immutable object. Every property is get-only
 * and set once by the constructor, with no checks on the values passed in.
 */
namespace ValvaRex.Workflow.Infrastructure
{
    using System;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Interfaces;

    internal class InstanceStep : IInstanceStep, ISaveableDTO
    {
        public Guid UiInstance { get; }
        public long IdModelRev { get; }
        public long IdStep { get; }
        public long IdUsStep { get; }
        public DateTime DtStep { get; }
        public int PrOrder { get; }
        public string CdAction { get; }
        public string CdStatus { get; }
        /// <summary>
        /// Parameters are matched to properties by position, not by name: idUser goes to IdUsStep,
        /// stepOrder to PrOrder, result to CdAction and state to CdStatus.
        /// </summary>
        public InstanceStep(Guid uiInstance, long idModelRevision, long idStep, long idUser, DateTime stepDate, int stepOrder,
            string result, string state)
        {
            UiInstance = uiInstance;
            IdModelRev = idModelRevision;
            IdStep = idStep;
            IdUsStep = idUser;
            DtStep = stepDate;
            PrOrder = stepOrder;
            CdAction = result;
            CdStatus = state;
        }
    }
}
