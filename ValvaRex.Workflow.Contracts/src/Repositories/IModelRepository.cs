/*
 * Reads one workflow model by its numeric id.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IModelRepository
    {
        IModel GetModel(long idModel);
    }
}
