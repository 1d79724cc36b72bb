/*
 * Strategy contract for computing a step's items in separate phases: dependent recomputing,
 * non-dependent recomputing, non-recomputing, and user lists. The names of the three item phases
 * match the item filters on IItems, such as GetDependentRecomputingItems and
 * GetNonRecomputingItems. Each item phase has two overloads, one taking agenda items and one
 * without. Every phase receives the step together with the describers of the previous steps and
 * variables. Only the three item phases also take the state data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Questa interfaccia contiene le primitive necessarie per l'expose delle varie stategy per il calcolo di items.
    /// </summary>
    internal interface IComputeItemsStrategy
    {
        /// <summary>
        /// Where agenda items are accepted, they come right after the state data and before the
        /// previous-step describers.
        /// </summary>
        Task ComputeDependentRecomputingPhase(ICommonStep step, IStateData stateData, IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);

        Task ComputeDependentRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);

        Task ComputeNonDependentRecomputingPhase(ICommonStep step, IStateData stateData, IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);

        Task ComputeNonDependentRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);

        Task ComputeNonRecomputingPhase(ICommonStep step, IStateData stateData, IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);

        Task ComputeNonRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);

        /// <summary>
        /// Takes neither state data nor agenda items, only the step and the previous describers.
        /// </summary>
        Task ComputeUsersListsPhase(ICommonStep step, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers);
    }
}
