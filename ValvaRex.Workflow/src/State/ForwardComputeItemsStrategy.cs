/*
 * Sets the values of a step's state items and form items while moving forward, one phase per
 * public method. Each phase method first recomputes the state items of its kind from a phase data
 * container, then walks the matching form items. Each form item takes its value from a matching
 * agenda entry when one exists and from the formula path otherwise. The phases differ only in the
 * item sets they select and in the containers they build: the non-dependent phase builds from
 * previous steps and variables alone, while the dependent and non-recomputing phases also pass the
 * current step. Each overload without an agenda list delegates with an empty one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Forward strategy: unlike the backward one, every item the phase selects is recomputed,
    /// taking an agenda value when one exists and a formula value otherwise.
    /// </summary>
    internal class ForwardComputeItemsStrategy : IForwardComputeItemsStrategy
    {
        /// <summary>
        /// Passed to every SetItemValue call in this class, on both the agenda path and the formula
        /// path.
        /// </summary>
        private readonly WorkflowConfiguration _WorkflowConfiguration;

        /// <summary>
        /// Used only for form items; state items go through the state item value factory instead.
        /// </summary>
        private readonly IItemValueFactory _ItemValueFactory;

        /// <summary>
        /// Used only by SetStateItemValue in the first loop of each value phase.
        /// </summary>
        private readonly IStateItemValueFactory _StateItemValueFactory;

        /// <summary>
        /// Source of every data container; containers are built per call and never kept in fields,
        /// so each phase call starts from fresh ones.
        /// </summary>
        private readonly IDataContainerBuilder _DataContainerBuilder;

        /// <summary>
        /// Used only by ComputeUsersListsPhase; the value phases never touch it.
        /// </summary>
        private readonly IUserListValuesContainersCalculator _UserListValuesContainersCalculator;


        /// <summary>
        /// All dependencies must be non-null; the phase methods rely on that.
        /// </summary>
        public ForwardComputeItemsStrategy(WorkflowConfiguration configuration, IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory, IUserListValuesContainersCalculator userListValuesContainersCalculator, IDataContainerBuilder dataContainerBuilder)
        {
            // Every check runs before any field is assigned, so a null argument stops construction
            // before any field is set.
            Condition.Requires(configuration).IsNotNull();
            Condition.Requires(itemValueFactory).IsNotNull();
            Condition.Requires(stateItemValueFactory).IsNotNull();
            Condition.Requires(userListValuesContainersCalculator).IsNotNull();
            Condition.Requires(dataContainerBuilder).IsNotNull();
            _WorkflowConfiguration = configuration;
            _ItemValueFactory = itemValueFactory;
            _StateItemValueFactory = stateItemValueFactory;
            _UserListValuesContainersCalculator = userListValuesContainersCalculator;
            _DataContainerBuilder = dataContainerBuilder;
        }


        /// <inheritdoc />
        public async Task ComputeNonDependentRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // An empty agenda list sends every item down the formula branch.
            await ComputeNonDependentRecomputingPhase(step, stateData, new System.Collections.Generic.List<IAgendaItem>(), previousSteps, previousVariableDescribers);
        }

        /// <inheritdoc />
        public async Task ComputeNonDependentRecomputingPhase(ICommonStep step, IStateData stateData, System.Collections.Generic.IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Containers are built on first use and shared by both loops; an empty phase builds
            // none.
            Enums.Formula.Model.DataContainer dataContainerForNonDependentRecomputingPhase = null;
            // Only the form-item loop builds this one, so a phase whose state items match but
            // whose form items do not never builds it.
            Enums.Formula.Model.DataContainer dataContainerForCategoryFilter = null;
            // State items go first so form-item formulas can read the state values set in this
            // phase.
            await stateData.EnablingStateItems.GetNonDependentRecomputingStateItems()
                .ForEachAsync(async i =>
                {
                    // This null test is what makes the container lazy; once set, it stays for the
                    // rest of this call.
                    if (dataContainerForNonDependentRecomputingPhase == null)
                        dataContainerForNonDependentRecomputingPhase = _DataContainerBuilder.CreateForNonDependentRecomputingPhase(previousSteps, previousVariableDescribers);
                    // No agenda list reaches this call, so state item values always come from the
                    // container and never from an agenda entry.
                    await TypeSwitchFunctions.SetStateItemValue(i, _StateItemValueFactory, dataContainerForNonDependentRecomputingPhase);
                });

            // Unlike the backward strategy, this selects the whole non-dependent recomputing set,
            // not only hidden/readonly or always-calculated items, so editable items are
            // recomputed too.
            await step.GetItems().GetNonDependentRecomputingItems()
                .ForEachAsync(async i =>
                {
                    // The container may already exist from the state loop; it is built here only
                    // when that loop had no items.
                    if (dataContainerForNonDependentRecomputingPhase == null)
                        dataContainerForNonDependentRecomputingPhase = _DataContainerBuilder.CreateForNonDependentRecomputingPhase(previousSteps, previousVariableDescribers);
                    // Built at most once per call and reused for every form item in the loop.
                    if (dataContainerForCategoryFilter == null)
                        dataContainerForCategoryFilter = _DataContainerBuilder.CreateForCategoryFilter(previousSteps, previousVariableDescribers);
                    // The cast gives null when the state item is missing or not an
                    // IEnablingStateItem; that null is passed through as is.
                    var si = stateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem;
                    // Matched by variable id; with duplicate ids only the first agenda entry
                    // counts.
                    if (agendaItems.Any(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable))
                    {
                        // The agenda path takes neither data container; the value comes from the
                        // agenda entry and the configuration.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, agendaItems.First(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable), _WorkflowConfiguration);
                    }
                    else
                    {
                        // This branch has no default-value-formula test, unlike the backward
                        // strategy. For example, an item that is neither always-calculated nor
                        // default-valued still reaches this call here, while the backward strategy
                        // would leave it untouched.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, dataContainerForNonDependentRecomputingPhase, dataContainerForCategoryFilter, _WorkflowConfiguration, previousSteps);
                    };
                });
        }


        /// <inheritdoc />
        public async Task ComputeDependentRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // An empty agenda list sends every item down the formula branch.
            await ComputeDependentRecomputingPhase(step, stateData, new System.Collections.Generic.List<IAgendaItem>(), previousSteps, previousVariableDescribers);
        }

        /// <inheritdoc />
        public async Task ComputeDependentRecomputingPhase(ICommonStep step, IStateData stateData, System.Collections.Generic.IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // This container takes the current step; the non-dependent one does not.
            Enums.Formula.Model.DataContainer dataContainerForDependentRecomputingPhase = null;
            // Plain category filter, built without the step, the same as in the non-dependent
            // phase.
            Enums.Formula.Model.DataContainer dataContainerForCategoryFilter = null;
            // Dependent state items are computed before the dependent form items, so the form
            // items' formulas see the state values set here.
            await stateData.EnablingStateItems.GetDependentRecomputingStateItems()
                .ForEachAsync(async i =>
                {
                    // Built with the current step on first use; later items reuse it.
                    if (dataContainerForDependentRecomputingPhase == null)
                        dataContainerForDependentRecomputingPhase = _DataContainerBuilder.CreateForDependentRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    // Same container shape as the form-item loop below, so state and form items in
                    // this phase read the same data.
                    await TypeSwitchFunctions.SetStateItemValue(i, _StateItemValueFactory, dataContainerForDependentRecomputingPhase);
                });

            // Takes the whole dependent recomputing set of the step, with no hidden/readonly
            // filter.
            await step.GetItems().GetDependentRecomputingItems()
                .ForEachAsync(async i =>
                {
                    // Built here only when no dependent state item came first.
                    if (dataContainerForDependentRecomputingPhase == null)
                        dataContainerForDependentRecomputingPhase = _DataContainerBuilder.CreateForDependentRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    // Built on the first form item only, then reused.
                    if (dataContainerForCategoryFilter == null)
                        dataContainerForCategoryFilter = _DataContainerBuilder.CreateForCategoryFilter(previousSteps, previousVariableDescribers);
                    // The lookup key is the variable id plus the item index, so repeated items of
                    // one variable each find their own state item.
                    var si = stateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem;
                    // Matched by variable id; only the first agenda entry with that id is applied.
                    if (agendaItems.Any(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable))
                    {
                        // The agenda entry replaces the formula entirely; the dependent container
                        // is not consulted for this item.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, agendaItems.First(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable), _WorkflowConfiguration);
                    }
                    else
                    {
                        // The dependent container, which includes the current step, feeds the
                        // formula together with the plain category filter.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, dataContainerForDependentRecomputingPhase, dataContainerForCategoryFilter, _WorkflowConfiguration, previousSteps);
                    };
                });

        }

        /// <inheritdoc />
        public async Task ComputeUsersListsPhase(ICommonStep step, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Replaces the step's user lists wholesale.
            step.UserListValuesContainers = await _UserListValuesContainersCalculator.CreateAsync(step, previousSteps, previousVariableDescribers);
        }


        /// <inheritdoc />
        public async Task ComputeNonRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // An empty agenda list sends every item down the formula branch.
            await ComputeNonRecomputingPhase(step, stateData, new System.Collections.Generic.List<IAgendaItem>(), previousSteps, previousVariableDescribers);
        }

        /// <inheritdoc />
        public async Task ComputeNonRecomputingPhase(ICommonStep step, IStateData stateData, System.Collections.Generic.IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Built with the current step, as in the dependent phase, but from
            // CreateForNonRecomputingPhase.
            Enums.Formula.Model.DataContainer dataContainerForNonRecomputingPhase = null;
            // Uses the in-step category filter container, built from the current step.
            Enums.Formula.Model.DataContainer dataContainerForCategoryFilterInStep = null;
            // Non-recomputing state items are set before the non-recomputing form items, keeping
            // the same state-first order as the other phases.
            await stateData.EnablingStateItems.GetNonRecomputingStateItems()
                .ForEachAsync(async i =>
                {
                    // Lazy guard; the first state item builds the container for both loops.
                    if (dataContainerForNonRecomputingPhase == null)
                        dataContainerForNonRecomputingPhase = _DataContainerBuilder.CreateForNonRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    // State items take their value from the container only, with no agenda lookup.
                    await TypeSwitchFunctions.SetStateItemValue(i, _StateItemValueFactory, dataContainerForNonRecomputingPhase);
                });

            // The whole non-recomputing set of the step is selected, not a hidden/readonly subset.
            await step.GetItems().GetNonRecomputingItems()
                .ForEachAsync(async i =>
                {
                    // Reached with a null container only when the state loop had no items.
                    if (dataContainerForNonRecomputingPhase == null)
                        dataContainerForNonRecomputingPhase = _DataContainerBuilder.CreateForNonRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    // The only phase that calls CreateForCategoryFilterInStep; the other two call
                    // CreateForCategoryFilter without the step.
                    if (dataContainerForCategoryFilterInStep == null)
                        dataContainerForCategoryFilterInStep = _DataContainerBuilder.CreateForCategoryFilterInStep(previousSteps, previousVariableDescribers, step);
                    // A missing state item gives null here and is passed on unchanged.
                    var si = stateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem;
                    // This phase matches agenda entries by variable id; the first match
                    // wins.
                    if (agendaItems.Any(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable))
                    {
                        // No data container is used on this path, so the in-step category filter
                        // is never built if every item is on the agenda.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, agendaItems.First(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable), _WorkflowConfiguration);
                    }
                    else
                    {
                        // The in-step category filter takes the slot that the plain category
                        // filter fills in the other two phases.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, dataContainerForNonRecomputingPhase, dataContainerForCategoryFilterInStep, _WorkflowConfiguration, previousSteps);
                    };
                });
        }


    }
}
