/*
 * Read-only workflow model: its id, center and title, and the id of its current revision.
 */
namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IModel
    {
        long IdModel { get; }

        long IdCenter { get; }

        string DsTitle { get; }

        long IdCurrentRevision { get; }
    }
}
