/*
 * Reads the step definitions of a model revision, either one by step id or all at once.
 */
using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IModelStepRepository
    {
        IModelStep GetStep(long idModelRev, long idStep);

        IEnumerable<IModelStep> GetSteps(long idModelRev);
    }
}
