/*
 * Builds the first-level step object of a workflow document for one model step. The constructor
 * checks that every variable describer belongs to the same step and model revision as the step
 * describer. Each CreateAsync overload validates its inputs against that step, then branches on
 * StepType: Ok yields a Step, and any other type yields a SummaryStep built through the repeater
 * describer cast. The overloads without instance data build default items or wrap supplied items
 * and agenda items. The instance overloads rebuild a saved step by grouping stored variables by
 * PrIndex into repeated steps, formula items and agenda steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
using ModelStep = ValvaRex.Enums.Model.ModelStep;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Holds one step describer with its variable describers and deserializer factory, and can be
    /// called several times to produce fresh step objects for that step.
    /// </summary>
    internal class FirstLevelStepBuilder : IFirstLevelStepBuilder
    {
        /// <summary>
        /// Its StepType decides every branch below, and it is cast to IStepDescriber or
        /// IRepeaterStepDescriber depending on that type.
        /// </summary>
        private readonly IStepBaseDescriber _StepDescriber;
        /// <summary>
        /// Copied into a List so that the many LINQ passes in each overload enumerate the same
        /// describers every time.
        /// </summary>
        private readonly List<IVariableDescriber> _VariableDescribers;
        /// <summary>
        /// Only passed on to user-list containers and to the repeated and summary step builders;
        /// never used directly here.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;
        public FirstLevelStepBuilder(IStepBaseDescriber stepDescriber,
                         IEnumerable<IVariableDescriber> variableDescribers,
                         IDeserializerFactory deserializerFactory)
        {
            Condition.Requires(stepDescriber).IsNotNull();
            Condition.Requires(variableDescribers).IsNotNull();
            Condition.Requires(deserializerFactory).IsNotNull();
            // Throws ArgumentException if any describer has a different IdModelRevision or IdStep
            // than the step describer; an empty sequence passes.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescribers, "variableDescribers")
                .Evaluate(v => v.All(i => i.IdModelRevision == stepDescriber.IdModelRevision &&
                                          i.IdStep == stepDescriber.IdStep));
            _StepDescriber = stepDescriber;
            _VariableDescribers = variableDescribers.ToList();
            _DeserializerFactory = deserializerFactory;
        }
        /// <summary>
        /// Creates a blank step with no saved data: an Ok step gets one fresh item per variable
        /// describer, and a repeater gets an empty SummaryStep with no repeated steps, agenda steps
        /// or items.
        /// </summary>
        public Task<IFirstLevelStep> CreateAsync()
        {
            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                var items = new List<IItem>();
                // Each describer's item builder is called with the argument 0, so the Ok step has
                // exactly as many items as describers.
                foreach (var describer in _VariableDescribers) items.Add(describer.GetItemBuilder().Create(0));
                // No user-list data exists for a new step, so the shared null container stands in;
                // DateTime.Now stamps the object with local time.
                return Task.FromResult<IFirstLevelStep>(new Step((IStepDescriber)_StepDescriber, NullUserListValuesContainers.Instance, new Items(items), DateTime.Now));
            }
            else
                return Task.FromResult<IFirstLevelStep>(
                    new SummaryStep((IRepeaterStepDescriber)_StepDescriber, new RepeatedSteps(new List<IRepeatedStep>()),
                    new AgendaSteps(new List<IAgendaStep>()), new Items(new List<IItem>()), DateTime.Now));
        }
        /// <summary>
        /// Like the parameterless overload, but a repeater step also receives agenda steps built
        /// from the given agenda items.
        /// </summary>
        public async Task<IFirstLevelStep> CreateAsync(IEnumerable<IAgendaItem> agendaItems)
        {
            Condition.Requires(agendaItems).IsNotNull();
            // Only IdStep is compared here; the variable describer's revision and name are not
            // checked against this builder.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(agendaItems, "agendaItems")
                .Evaluate(agendaItems.All(e => e.VariableDescriber.IdStep == _StepDescriber.IdStep));
            // For an Ok step the agenda items are validated but otherwise ignored.
            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                var items = new List<IItem>();
                foreach (var describer in _VariableDescribers) items.Add(describer.GetItemBuilder().Create(0));
                return new Step((IStepDescriber)_StepDescriber, NullUserListValuesContainers.Instance, new Items(items), DateTime.Now);
            }
            else
            {
                var agendaSteps = new List<IAgendaStep>();
                // This builder gets no variable describers, unlike the combined overload, which
                // passes the non-formula describers.
                var agendaStepBuilder = new AgendaStepBuilder(_StepDescriber as IRepeaterStepDescriber, Enumerable.Empty<IVariableDescriber>());
                // One agenda step per distinct Index, in first-seen order; for indexes 3, 3, 5 it
                // builds two agenda steps, the first from two items. The builds are awaited one
                // after another.
                foreach (var index in agendaItems.Select(e => e.Index).Distinct())
                    agendaSteps.Add(await agendaStepBuilder.CreateAsync(agendaItems.Where(e => e.Index == index)));
                // Unlike the other repeater paths here, the SummaryStep is assembled by
                // SummaryStepBuilder with all variable describers and an empty repeated-step list.
                return await new SummaryStepBuilder((IRepeaterStepDescriber)_StepDescriber, _VariableDescribers, _DeserializerFactory)
                    .CreateAsync(new RepeatedSteps(new List<IRepeatedStep>()), new AgendaSteps(agendaSteps));
            }
        }
        /// <summary>
        /// Wraps caller-supplied items into a step without creating any defaults.
        /// </summary>
        public Task<IFirstLevelStep> CreateAsync(IEnumerable<IItem> items)
        {
            Condition.Requires(items, "items").IsNotNull();
            // Exactly one distinct Index is required, so an empty sequence also fails (zero
            // groups), and every item must match a describer by IdVariable.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(items, "items")
                .Evaluate(items.GroupBy(v => v.Index).Count() == 1)
                .Evaluate(items.All(i => _VariableDescribers.Any(v => v.IdVariable == i.VariableDescriber.IdVariable)));

            // Items are passed through unchanged; a describer with no matching item simply has no
            // item in the step.
            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
                return Task.FromResult<IFirstLevelStep>(new Step((IStepDescriber)_StepDescriber, NullUserListValuesContainers.Instance, new Items(items), DateTime.Now));
            else
            {
                // This check runs only on the repeater path: every supplied item must be an
                // IRepeaterFormulaItem, since they become the summary's own items.
                Condition
                    .WithExceptionOnFailure<ArgumentException>()
                    .Requires(items, "items")
                    .Evaluate(items.All(i => i is IRepeaterFormulaItem));
                return Task.FromResult<IFirstLevelStep>(
                    new SummaryStep((IRepeaterStepDescriber)_StepDescriber, new RepeatedSteps(new List<IRepeatedStep>()),
                    new AgendaSteps(new List<IAgendaStep>()), new Items(items), DateTime.Now));
            }
        }
        /// <summary>
        /// Combines the two previous overloads: supplied items become the step's items and, for a
        /// repeater, agenda items become agenda steps.
        /// </summary>
        public async Task<IFirstLevelStep> CreateAsync(IEnumerable<IItem> items, IEnumerable<IAgendaItem> agendaItems)
        {
            Condition.Requires(agendaItems).IsNotNull();
            Condition.Requires(items, "items").IsNotNull();
            // Agenda items are matched to describers by Name, while the items below are matched by
            // IdVariable.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(agendaItems, "agendaItems")
                .Evaluate(agendaItems.All(e => e.VariableDescriber.IdStep == _StepDescriber.IdStep))
                .Evaluate(agendaItems.All(e => _VariableDescribers.Any(v => v.Name == e.VariableDescriber.Name)));
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(items, "items")
                .Evaluate(items.GroupBy(v => v.Index).Count() == 1)
                .Evaluate(items.All(i => _VariableDescribers.Any(v => v.IdVariable == i.VariableDescriber.IdVariable)));

            // The agenda items were validated above but are not used for an Ok step.
            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                return new Step((IStepDescriber)_StepDescriber, NullUserListValuesContainers.Instance, new Items(items), DateTime.Now);
            }
            else
            {
                // Same formula-only rule as the items-only overload, checked only after the Ok
                // branch has been ruled out.
                Condition
                    .WithExceptionOnFailure<ArgumentException>()
                    .Requires(items, "items")
                    .Evaluate(items.All(i => i is IRepeaterFormulaItem));
                var agendaSteps = new List<IAgendaStep>();
                // Formula describers are excluded, so agenda steps are built only from the
                // repeated variables.
                var agendaStepBuilder = new AgendaStepBuilder(_StepDescriber as IRepeaterStepDescriber,
                                     _VariableDescribers.Where(v => v.InputType != ModelVariable.InputTypes.RepeaterFormula));
                foreach (var index in agendaItems.Select(e => e.Index).Distinct())
                    agendaSteps.Add(await agendaStepBuilder.CreateAsync(agendaItems.Where(e => e.Index == index)));

                // Built directly rather than through SummaryStepBuilder, with an empty
                // repeated-step list and the caller's items as summary items.
                return new SummaryStep((IRepeaterStepDescriber)_StepDescriber, new RepeatedSteps(new List<IRepeatedStep>()),
                    new AgendaSteps(agendaSteps), new Items(items), DateTime.Now);
            }
        }
        /// <summary>
        /// Rebuilds a saved step from its instance record and stored variable values, with no
        /// user-list or event data.
        /// </summary>
        public async Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceStep, "instanceStep").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            // Every stored variable must carry the same UiInstance and IdStep as the instance
            // step; an empty sequence passes.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables, "instanceVariables")
                .Evaluate(v => v.All(i => i.UiInstance == instanceStep.UiInstance && i.IdStep == instanceStep.IdStep));
            // The instance step must refer to this builder's step and model revision, so data from
            // another revision is rejected.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceStep, "instanceStep")
                .Evaluate(s => s.IdStep == _StepDescriber.IdStep && s.IdModelRev == _StepDescriber.IdModelRevision);

            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                // Passing null for both user-list arguments makes CreateStepInternal fall back to
                // the null container.
                return CreateStepInternal(instanceVariables, null, null);
            }
            else
            {
                return await CreateRepeaterInternalAsync(instanceVariables, null, null, null);
            }
        }
        /// <summary>
        /// Like the previous overload, but user-list changes and their fields are attached to the
        /// rebuilt step.
        /// </summary>
        public async Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields)
        {
            Condition.Requires(instanceStep, "instanceStep").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            Condition.Requires(instanceUserListChanges, "instanceUserListChanges").IsNotNull();
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables, "instanceVariables")
                .Evaluate(v => v.All(i => i.UiInstance == instanceStep.UiInstance && i.IdStep == instanceStep.IdStep));
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceStep, "instanceStep")
                .Evaluate(s => s.IdStep == _StepDescriber.IdStep && s.IdModelRev == _StepDescriber.IdModelRevision);
            // User-list changes must belong to the same instance and step as the variables.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceUserListChanges, "instanceUserListChanges")
                .Evaluate(v => v.All(i => i.UiInstance == instanceStep.UiInstance && i.IdStep == instanceStep.IdStep));
            // Every field must name a UiList that appears among the changes; a field for a list
            // with no change fails the check.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(usersListsFields, "usersListsFields")
                .Evaluate(usersListsFields.All(u => instanceUserListChanges.Select(c => c.UiList).Contains(u.UiList)));

            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                return CreateStepInternal(instanceVariables, instanceUserListChanges, usersListsFields);
            }
            else
            {
                // No event objects are given, so the repeater gets no agenda steps.
                return await CreateRepeaterInternalAsync(instanceVariables, null, instanceUserListChanges, usersListsFields);
            }
        }
        /// <summary>
        /// Rebuilds a saved step with event objects, which become agenda steps for a repeater.
        /// </summary>
        public async Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects)
        {
            Condition.Requires(instanceStep, "instanceStep").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            Condition.Requires(eventObjects, "eventObjects").IsNotNull();
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables, "instanceVariables")
                .Evaluate(v => v.All(i => i.UiInstance == instanceStep.UiInstance && i.IdStep == instanceStep.IdStep));
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceStep, "instanceStep")
                .Evaluate(s => s.IdStep == _StepDescriber.IdStep && s.IdModelRev == _StepDescriber.IdModelRevision);
            // Event objects must belong to this step and match a describer by CdName against the
            // describer Name.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.All(e => e.IdStep == _StepDescriber.IdStep))
                .Evaluate(eventObjects.All(e => _VariableDescribers.Any(v => v.Name == e.CdName)));

            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                // For an Ok step the event objects are validated but not used.
                return CreateStepInternal(instanceVariables, null, null);
            }
            else
            {
                return await CreateRepeaterInternalAsync(instanceVariables, eventObjects, null, null);
            }
        }
        /// <summary>
        /// Combines the user-list and event-object overloads; all five arguments are null-checked
        /// first.
        /// </summary>
        public async Task<IFirstLevelStep> CreateAsync(IInstanceStep instanceStep, IEnumerable<IInstanceVariable> instanceVariables,
            IEnumerable<IEventObject> eventObjects, IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields)
        {
            Condition.Requires(instanceStep, "instanceStep").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            Condition.Requires(instanceUserListChanges, "instanceUserListChanges").IsNotNull();
            Condition.Requires(usersListsFields, "usersListsFields").IsNotNull();
            Condition.Requires(eventObjects, "eventObjects").IsNotNull();
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables, "instanceVariables")
                .Evaluate(v => v.All(i => i.UiInstance == instanceStep.UiInstance && i.IdStep == instanceStep.IdStep));
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceStep, "instanceStep")
                .Evaluate(s => s.IdStep == _StepDescriber.IdStep && s.IdModelRev == _StepDescriber.IdModelRevision);
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceUserListChanges, "instanceUserListChanges")
                .Evaluate(v => v.All(i => i.UiInstance == instanceStep.UiInstance && i.IdStep == instanceStep.IdStep));
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(usersListsFields, "usersListsFields")
                .Evaluate(usersListsFields.All(u => instanceUserListChanges.Select(c => c.UiList).Contains(u.UiList)));
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.All(e => e.IdStep == _StepDescriber.IdStep))
                .Evaluate(eventObjects.All(e => _VariableDescribers.Any(v => v.Name == e.CdName)));

            if (_StepDescriber.StepType == ModelStep.StepTypes.Ok)
            {
                // The event objects are not used on the Ok path.
                return CreateStepInternal(instanceVariables, instanceUserListChanges, usersListsFields);
            }
            else
            {
                return await CreateRepeaterInternalAsync(instanceVariables, eventObjects, instanceUserListChanges, usersListsFields);
            }
        }
        /// <summary>
        /// Builds an Ok step from stored values: one item per describer, fed with only that
        /// describer's instance variables, so a describer without stored values still gets an item
        /// built from an empty sequence.
        /// </summary>
        private IFirstLevelStep CreateStepInternal(IEnumerable<IInstanceVariable> instanceVariables,
                IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields)
        {
            var items = new List<IItem>();
            foreach (var describer in _VariableDescribers) items.Add(describer.GetItemBuilder()
                 .Create(instanceVariables.Where(v => v.IdVariable == describer.IdVariable)));
            var userListValuesContainers = new List<UserListValuesContainer>();
            // Containers are made only when both arguments are non-null; each change gets the
            // fields with its own UiList.
            if (instanceUserListChanges != null && usersListsFields != null)
                foreach (var instanceUserListChange in instanceUserListChanges)
                    userListValuesContainers.Add(new UserListValuesContainer(
                        instanceUserListChange,
                        usersListsFields.Where(f => f.UiList == instanceUserListChange.UiList),
                        _DeserializerFactory));
            // If no container was made, because either argument was null or the change list was
            // empty, the null container is used instead of an empty collection.
            return new Step((IStepDescriber)_StepDescriber, userListValuesContainers.Count != 0 ? new UserListValuesContainers(userListValuesContainers) : (IUserListValuesContainers)NullUserListValuesContainers.Instance,
                new Items(items), DateTime.Now);
        }
        /// <summary>
        /// Rebuilds a repeater step from stored values: repeated rows, summary formula items and
        /// optional agenda steps.
        /// </summary>
        private async Task<IFirstLevelStep> CreateRepeaterInternalAsync(IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects,
                 IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields)
        {
            // Inner join that keeps only stored values whose variable is a non-formula describer
            // of this step; values for unknown variables are dropped.
            var instances = instanceVariables.Join(
                            _VariableDescribers.Where(v => v.InputType != ModelVariable.InputTypes.RepeaterFormula),
                            i => i.IdVariable, v => v.IdVariable, (i, v) => i);
            var repeatedSteps = new List<IRepeatedStep>();
            // One repeated step per PrIndex, in first-seen order; values with PrIndex 0, 0, 1 give
            // two repeated steps, the first holding two values.
            foreach (var group in instances.GroupBy(v => v.PrIndex))
            {
                // This equals group.Key, since every element in the group has the same PrIndex.
                var prIndex = group.Select(v => v.PrIndex).First();
                // A fresh builder is made for each group, always restricted to non-formula
                // describers.
                var repeatedStepBuilder = new RepeatedStepBuilder((IRepeaterStepDescriber)_StepDescriber,
                                              _VariableDescribers.Where(v => v.InputType != ModelVariable.InputTypes.RepeaterFormula),
                                              _DeserializerFactory);
                // Null when no user-list changes were passed; otherwise filtered to this row's
                // PrIndex.
                var currentIndexInstanceUserListChanges = instanceUserListChanges?.Where(i => i.PrIndex == prIndex);
                // The user-list overload is used only when this row has at least one change;
                // fields are narrowed to the lists those changes name.
                if (currentIndexInstanceUserListChanges != null && usersListsFields != null && currentIndexInstanceUserListChanges.Count() != 0)
                    repeatedSteps.Add(repeatedStepBuilder.Create(group, currentIndexInstanceUserListChanges,
                        usersListsFields.Where(u => currentIndexInstanceUserListChanges.Select(c => c.UiList).Contains(u.UiList))));
                else repeatedSteps.Add(repeatedStepBuilder.Create(group));
            }
            // Stored values of formula variables, which belong to the summary itself rather than
            // to any row.
            var summaryStepInstances = instanceVariables.Join(
                                         _VariableDescribers.Where(v => v.InputType == ModelVariable.InputTypes.RepeaterFormula),
                                         i => i.IdVariable, v => v.IdVariable, (i, v) => i);
            var repeaterItemList = new List<IItem>();
            // One summary item per formula describer, even when it has no stored values.
            foreach (var variableDescriber in _VariableDescribers.Where(v => v.InputType == ModelVariable.InputTypes.RepeaterFormula))
            {
                var item = variableDescriber.GetItemBuilder().Create(summaryStepInstances.Where(i => i.IdVariable == variableDescriber.IdVariable));
                repeaterItemList.Add(item);
            }
            var agendaSteps = new List<IAgendaStep>();
            // Null event objects mean no agenda steps; an empty sequence gives the same result.
            if (eventObjects != null)
            {
                var agendaStepBuilder = new AgendaStepBuilder(_StepDescriber as IRepeaterStepDescriber,
                                _VariableDescribers.Where(v => v.InputType != ModelVariable.InputTypes.RepeaterFormula));
                // Agenda steps are grouped by PrIndex like repeated steps and awaited one at a
                // time.
                foreach (var index in eventObjects.Select(e => e.PrIndex).Distinct())
                    agendaSteps.Add(await agendaStepBuilder.CreateAsync(eventObjects.Where(e => e.PrIndex == index)));
            }
            // The assembled repeated rows, agenda steps and formula items are wrapped into the
            // summary step, stamped with the local time.
            return new SummaryStep((IRepeaterStepDescriber)_StepDescriber, new RepeatedSteps(repeatedSteps),
                new AgendaSteps(agendaSteps), new Items(repeaterItemList.ToArray()), DateTime.Now);

        }
    }
}
