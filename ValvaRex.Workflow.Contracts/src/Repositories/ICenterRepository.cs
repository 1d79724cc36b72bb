/*
 * Reads one center record by its numeric id.
 */
namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface ICenterRepository
    {
        /// <summary>
        /// DTO resolves through the enclosing ValvaRex.Workflow.Contracts namespace, so no using
        /// directive is needed.
        /// </summary>
        DTO.ICenter GetCenter(long idCenter);
    }
}
