/*
 * Saveable record of a workflow instance: its model revision, begin and end times, status, last
 * and next step ids, and operator.
 */
using System;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IInstance : ISaveableDTO
    {
        Guid UiInstance { get; }

        long IdModelRev { get; }

        DateTime DtBegin { get; }

        DateTime DtEnd { get; }

        string CdStatus { get; }

        long IdStepLastDone { get; }

        long IdStepNext { get; }

        long IdUsOperator { get; }
    }
}
