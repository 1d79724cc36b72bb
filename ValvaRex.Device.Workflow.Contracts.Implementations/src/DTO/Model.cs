/*
 * Immutable model record: its id, center id, title and the id of its current revision, each set
 * once by the constructor.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class Model : IModel
    {
        public long IdModel { get; }

        public long IdCenter { get; }

        public string DsTitle { get; }

        public long IdCurrentRevision { get; }

        public Model(long idModel, long idCenter, string dsTitle, long idCurrentRevision)
        {
            IdModel = idModel;
            IdCenter = idCenter;
            DsTitle = dsTitle;
            IdCurrentRevision = idCurrentRevision;
        }
    }
}
