/*
 * Reads one model revision by its numeric id.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IModelRevisionRepository
    {
        IModelRevision GetModelRevision(long idModelRevision);
    }
}
