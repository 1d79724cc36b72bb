/*
 * Represents one instance row: it pairs the Guid UiInstance with a model revision, begin and end
 * times, status, last-done and next step IDs and an operator. TableMapping on the class and
 * FieldMapping on each property attach the name WFL11_INSTANCES and one column-style name per
 * property, which code handling ISaveableDTO objects can read by reflection.
 */
using System;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    [TableMapping("WFL11_INSTANCES")]
    public class Instance : IInstance, ISaveableDTO
    {
        public Instance(Guid uiInstance, long idModelRev, DateTime dtBegin, DateTime dtEnd, string cdStatus, long idStepLastDone,
            long idStepNext, long idUsOperator)
        {
            UiInstance = uiInstance;
            IdModelRev = idModelRev;
            DtBegin = dtBegin;
            // DtEnd is a non-nullable DateTime, so the constructor always needs a value here;
            // there is no null to express an absent end.
            DtEnd = dtEnd;
            CdStatus = cdStatus;
            IdStepLastDone = idStepLastDone;
            IdStepNext = idStepNext;
            IdUsOperator = idUsOperator;
        }

        [FieldMapping("UI_INSTANCE")]
        public Guid UiInstance { get; }

        [FieldMapping("ID_MODEL_REV")]
        public long IdModelRev { get; }

        [FieldMapping("DT_BEGIN")]
        public DateTime DtBegin { get; }

        [FieldMapping("DT_END")]
        public DateTime DtEnd { get; }

        [FieldMapping("CD_STATUS")]
        public string CdStatus { get; }

        [FieldMapping("ID_STEP_LAST_DONE")]
        public long IdStepLastDone { get; }

        [FieldMapping("ID_STEP_NEXT")]
        public long IdStepNext { get; }

        [FieldMapping("ID_US_OPERATOR")]
        public long IdUsOperator { get; }
    }
}
