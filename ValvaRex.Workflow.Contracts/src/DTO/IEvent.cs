/*
 * Read-only event header tying a center, a model, a user id and an instance Guid to the event's
 * own Guid.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IEvent
    {
        long IdCenter { get; }

        long IdModel { get; }

        long IdUs { get; }

        Guid UiInstance { get; }

        Guid UiEvent { get; }
    }
}
