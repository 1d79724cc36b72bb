/*
 * Fills in computed values for a workflow step's items and its enabling state items in three
 * phases (non-dependent recomputing, dependent recomputing and non-recomputing), plus a phase that
 * rebuilds the step's user lists. Each of the three phase methods first updates the state items
 * picked for that phase, using a data container built for that phase. It then walks the step's
 * hidden-and-readonly and always-calculated items for the same phase. For each of those items it
 * takes the value from a matching agenda entry if there is one. Otherwise it evaluates the item
 * from data containers, but only when the variable is always calculated or has a usable
 * default-value formula. Data containers come from the injected builder and are built at most once
 * per call, and only when an item needs them.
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
    internal class BackwardComputeItemsStrategy : IBackwardComputeItemsStrategy
    {
        /// <summary>
        /// Passed to every SetItemValue call, on both the agenda path and the formula path.
        /// </summary>
        private readonly WorkflowConfiguration _WorkflowConfiguration;

        private readonly IItemValueFactory _ItemValueFactory;

        /// <summary>
        /// _StateItemValueFactory serves only each phase's first loop over enabling state items,
        /// while _ItemValueFactory serves the step items in the second loop.
        /// </summary>
        private readonly IStateItemValueFactory _StateItemValueFactory;

        /// <summary>
        /// Builds the per-phase and category-filter data containers; it is called lazily inside the
        /// phase methods, never from the constructor.
        /// </summary>
        private readonly IDataContainerBuilder _DataContainerBuilder;

        /// <summary>
        /// Used only by ComputeUsersListsPhase.
        /// </summary>
        private readonly IUserListValuesContainersCalculator _UserListValuesContainersCalculator;


        public BackwardComputeItemsStrategy(WorkflowConfiguration configuration, IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory, IUserListValuesContainersCalculator userListValuesContainersCalculator, IDataContainerBuilder dataContainerBuilder)
        {
            // Each dependency is checked up front, so a missing one makes the Conditions library
            // throw at construction rather than later inside a phase.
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
            // An empty agenda list means the agenda branch in the full overload never matches, so
            // every item falls through to the formula rule.
            await ComputeNonDependentRecomputingPhase(step, stateData, new System.Collections.Generic.List<IAgendaItem>(), previousSteps, previousVariableDescribers);
        }

        /// <inheritdoc />
        public async Task ComputeNonDependentRecomputingPhase(ICommonStep step, IStateData stateData, System.Collections.Generic.IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Both containers start null and are built on first use below; if the phase has no
            // matching state items and no matching step items, the builder is never called. Once
            // built, a container is shared by both loops of this call but is not kept across
            // calls.
            Enums.Formula.Model.DataContainer dataContainerForNonDependentRecomputingPhase = null;
            Enums.Formula.Model.DataContainer dataContainerForCategoryFilter = null;
            // State items run first, so any state item this loop updates already holds its new
            // value when the second loop looks it up as si.
            await stateData.EnablingStateItems.GetNonDependentRecomputingStateItems()
                .ForEachAsync(async i =>
                {
                    if (dataContainerForNonDependentRecomputingPhase == null)
                        dataContainerForNonDependentRecomputingPhase = _DataContainerBuilder.CreateForNonDependentRecomputingPhase(previousSteps, previousVariableDescribers);
                    await TypeSwitchFunctions.SetStateItemValue(i, _StateItemValueFactory, dataContainerForNonDependentRecomputingPhase);
                });

            // Union merges the two item sets and drops items that compare equal, so an item that
            // is both hidden-readonly and always-calculated is set only once.
            await step.GetItems().GetHiddenAndReadonlyNonDependentRecomputingItems().Union(step.GetItems().GetAlwaysCalculatedNonDependentRecomputingItems())
                .ForEachAsync(async i =>
                {
                    if (dataContainerForNonDependentRecomputingPhase == null)
                        dataContainerForNonDependentRecomputingPhase = _DataContainerBuilder.CreateForNonDependentRecomputingPhase(previousSteps, previousVariableDescribers);
                    if (dataContainerForCategoryFilter == null)
                        dataContainerForCategoryFilter = _DataContainerBuilder.CreateForCategoryFilter(previousSteps, previousVariableDescribers);
                    // The lookup uses variable id plus index, so repeated items of one variable
                    // each get their own state item; the as-cast yields null when the lookup
                    // returns nothing or another type, and that null is passed on as is.
                    var si = stateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem;
                    // Agenda entries are matched by variable id alone, ignoring Index, so one
                    // agenda entry supplies the value for every indexed item of that variable in
                    // this loop.
                    if (agendaItems.Any(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable))
                    {
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, agendaItems.First(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable), _WorkflowConfiguration);
                    }
                    else if (i.VariableDescriber is IAlwaysCalculatedVariableDescriber || (i.VariableDescriber is IDefaultValuedVariableDescriber d && d.DefaultValueFormula != null && d.DefaultValueFormula.ValueType != ImplementationTypes.None))
                    {
                        // Reached only for always-calculated variables, or default-valued ones
                        // whose formula is set and whose ValueType is not None; for example, a
                        // default-valued item whose formula has ValueType None takes neither
                        // branch and is left untouched.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, dataContainerForNonDependentRecomputingPhase, dataContainerForCategoryFilter, _WorkflowConfiguration, previousSteps);
                    };
                });
        }


        /// <inheritdoc />
        public async Task ComputeDependentRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Same empty-agenda shortcut as the non-dependent overload.
            await ComputeDependentRecomputingPhase(step, stateData, new System.Collections.Generic.List<IAgendaItem>(), previousSteps, previousVariableDescribers);
        }

        /// <inheritdoc />
        public async Task ComputeDependentRecomputingPhase(ICommonStep step, IStateData stateData, System.Collections.Generic.IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Unlike the non-dependent phase, the main container here is built with the step as an
            // extra input, while the category-filter container still is not.
            Enums.Formula.Model.DataContainer dataContainerForDependentRecomputingPhase = null;
            Enums.Formula.Model.DataContainer dataContainerForCategoryFilter = null;
            await stateData.EnablingStateItems.GetDependentRecomputingStateItems()
                .ForEachAsync(async i =>
                {
                    if (dataContainerForDependentRecomputingPhase == null)
                        dataContainerForDependentRecomputingPhase = _DataContainerBuilder.CreateForDependentRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    await TypeSwitchFunctions.SetStateItemValue(i, _StateItemValueFactory, dataContainerForDependentRecomputingPhase);
                });

            // Same selection and merge rule as the non-dependent phase, applied to the step's
            // dependent-recomputing subsets.
            await step.GetItems().GetHiddenAndReadonlyDependentRecomputingItems().Union(step.GetItems().GetAlwaysCalculatedDependentRecomputingItems())
                .ForEachAsync(async i =>
                {
                    if (dataContainerForDependentRecomputingPhase == null)
                        dataContainerForDependentRecomputingPhase = _DataContainerBuilder.CreateForDependentRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    if (dataContainerForCategoryFilter == null)
                        dataContainerForCategoryFilter = _DataContainerBuilder.CreateForCategoryFilter(previousSteps, previousVariableDescribers);
                    var si = stateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem;
                    if (agendaItems.Any(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable))
                    {
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, agendaItems.First(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable), _WorkflowConfiguration);
                    }
                    else if (i.VariableDescriber is IAlwaysCalculatedVariableDescriber || (i.VariableDescriber is IDefaultValuedVariableDescriber d && d.DefaultValueFormula != null && d.DefaultValueFormula.ValueType != ImplementationTypes.None))
                    {
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, dataContainerForDependentRecomputingPhase, dataContainerForCategoryFilter, _WorkflowConfiguration, previousSteps);
                    };
                });

        }

        /// <inheritdoc />
        public async Task ComputeUsersListsPhase(ICommonStep step, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Replaces the step's user-list containers wholesale with the calculator's result; no
            // state items or agenda entries take part in this phase.
            step.UserListValuesContainers = await _UserListValuesContainersCalculator.CreateAsync(step, previousSteps, previousVariableDescribers);
        }


        /// <inheritdoc />
        public async Task ComputeNonRecomputingPhase(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            // Same empty-agenda shortcut as the recomputing overloads.
            await ComputeNonRecomputingPhase(step, stateData, new System.Collections.Generic.List<IAgendaItem>(), previousSteps, previousVariableDescribers);
        }

        /// <inheritdoc />
        public async Task ComputeNonRecomputingPhase(ICommonStep step, IStateData stateData, System.Collections.Generic.IEnumerable<IAgendaItem> agendaItems, IStepBaseDescriber[] previousSteps, System.Collections.Generic.IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            Enums.Formula.Model.DataContainer dataContainerForNonRecomputingPhase = null;
            // This phase's category filter comes from CreateForCategoryFilterInStep, which takes
            // the step, whereas both recomputing phases use CreateForCategoryFilter without it.
            Enums.Formula.Model.DataContainer dataContainerForCategoryFilterInStep = null;
            await stateData.EnablingStateItems.GetNonRecomputingStateItems()
                .ForEachAsync(async i =>
                {
                    if (dataContainerForNonRecomputingPhase == null)
                        dataContainerForNonRecomputingPhase = _DataContainerBuilder.CreateForNonRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    await TypeSwitchFunctions.SetStateItemValue(i, _StateItemValueFactory, dataContainerForNonRecomputingPhase);
                });

            // Same merge rule as the recomputing phases, here over the non-recomputing subsets of
            // the step's items.
            await step.GetItems().GetHiddenAndReadonlyNonRecomputingItems().Union(step.GetItems().GetAlwaysCalculatedNonRecomputingItems())
                .ForEachAsync(async i =>
                {
                    if (dataContainerForNonRecomputingPhase == null)
                        dataContainerForNonRecomputingPhase = _DataContainerBuilder.CreateForNonRecomputingPhase(previousSteps, previousVariableDescribers, step);
                    if (dataContainerForCategoryFilterInStep == null)
                        dataContainerForCategoryFilterInStep = _DataContainerBuilder.CreateForCategoryFilterInStep(previousSteps, previousVariableDescribers, step);
                    var si = stateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem;
                    // As in the two recomputing phases, agenda entries here are matched by
                    // variable id; only the first match is used.
                    if (agendaItems.Any(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable))
                    {
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, agendaItems.First(ai => ai.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable), _WorkflowConfiguration);
                    }
                    else if (i.VariableDescriber is IAlwaysCalculatedVariableDescriber || (i.VariableDescriber is IDefaultValuedVariableDescriber d && d.DefaultValueFormula != null && d.DefaultValueFormula.ValueType != ImplementationTypes.None))
                    {
                        // Same fallback as in the recomputing phases, except that the in-step
                        // category filter container is passed.
                        await TypeSwitchFunctions.SetItemValue(i, si, _ItemValueFactory, dataContainerForNonRecomputingPhase, dataContainerForCategoryFilterInStep, _WorkflowConfiguration, previousSteps);
                    };
                });
        }
    }
}
