/*
 * Computes a step's user list value containers from the step, the ordered describers of the steps
 * before it, and their variable describers.
 */
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Describers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.State
{
    interface IUserListValuesContainersCalculator
    {              
        Task<IUserListValuesContainers> CreateAsync(ICommonStep step, IStepBaseDescriber[] orderedPreviousStepsDescribers, IEnumerable<IVariableDescriber> previousVariableDescribers);
    }
}
