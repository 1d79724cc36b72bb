/*
 * Reads one workflow model by id from the TaltaTor Model business object and copies its id,
 * centre, title and current revision id into a DTO.Model, returning null when no model is found.
 */
using TaltaTor.Core;
using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class ModelRepository : IModelRepository
    {
        public IModel GetModel(long idModel)
        {
            var model = Model.GetModel(idModel);
            if (model == null)
                return null;
            return new DTO.Model(model.IdModel, 
                                   model.IdCenter, 
                                   model.DsTitle,
                                   model.IdCurrentRevision);
        }
    }
}
