/*
 * Reads the variable definitions of a model revision, either one by variable id or all at once.
 */
using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IModelVariableRepository
    {
        IModelVariable GetVariable(long idModelRev, long idVariable);

        IEnumerable<IModelVariable> GetVariables(long idModelRev);
    }
}
