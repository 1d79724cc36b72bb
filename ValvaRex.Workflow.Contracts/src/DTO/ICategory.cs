/*
 * Read-only category record with a center id, a code, a description, a classification code and a
 * Guid identifier.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface ICategory
    {
        long IdCenter { get; }

        string CdCategory { get; }

        string TxDescription { get; }

        string CdClassification { get; }

        Guid UiCategory { get; }
    }
}
