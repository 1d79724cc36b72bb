/*
 * Saveable record of one step taken in an instance: its model revision, step id, user, time,
 * order, action code and status code.
 */
using System;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IInstanceStep : ISaveableDTO
    {
        Guid UiInstance { get; }

        long IdModelRev { get; }

        long IdStep { get; }

        long IdUsStep { get; }

        DateTime DtStep { get; }

        int PrOrder { get; }

        string CdAction { get; }

        string CdStatus { get; }
    }
}
