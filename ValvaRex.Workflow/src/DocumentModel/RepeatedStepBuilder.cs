/*
 * Builds repeated steps for a single workflow step, in one of four ways: from an index alone, from
 * ready-made items, from stored instance variables, or from instance variables plus user-list
 * changes. The constructor fixes one step describer and the set of variable describers belonging
 * to it. Each Create overload checks its input against those describers before building. Each
 * returns a RepeatedStep holding the step describer, the shared index and an Items collection.
 * Only the last overload attaches real user-list containers; the others pass
 * NullUserListValuesContainers.Instance.
 */
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Workflow.Contracts.Deserializer;
using Conditions;
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class RepeatedStepBuilder : IRepeatedStepBuilder
    {
        /// <summary>
        /// Messages passed to Evaluate, so a failed check on instance or model variables throws an
        /// ArgumentException carrying this text.
        /// </summary>
        private const string InstanceVariablesShouldHaveSameIndex = "Instance variables should have same index";
        private const string InstanceVariablesShouldHaveSameIdStep = "Instance variables should have same id step";
        private const string ModelVariablesShouldHaveSameIdStep = "Model variables should have same id step";
        private const string InstanceVariablesShouldHaveAVariableDescriptor = "Instance variables should have a variable describer";

        private readonly IRepeaterStepDescriber _StepDescriber;
        /// <summary>
        /// The variable describers of one step. Their order sets the order of items built by every
        /// Create overload except the one taking items.
        /// </summary>
        private readonly IEnumerable<IVariableDescriber> _VariableDescribers;
        private readonly IDeserializerFactory _DeserializerFactory;

        public RepeatedStepBuilder(IRepeaterStepDescriber repeaterStepDescriber, IEnumerable<IVariableDescriber> variableDescribers, IDeserializerFactory deserializerFactory)
        {
            Condition.Requires(repeaterStepDescriber, "repeaterStepDescriber").IsNotNull();
            Condition.Requires(variableDescribers, "variableDescribers").IsNotNull().IsNotEmpty();
            Condition.Requires(deserializerFactory, "deserializerFactory").IsNotNull();

            // Grouping by IdStep must give exactly one group, so every describer belongs to the
            // same step. The check before this one guarantees the list is non-empty.
            Condition.Requires(variableDescribers, "variableDescribers")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(variableDescribers
                .GroupBy(v => v.IdStep).Count() == 1, ModelVariablesShouldHaveSameIdStep);

            // Formula describers of the repeater kind are rejected; only plain variable describers
            // may make up a repeated step.
            Condition.Requires(variableDescribers, "variableDescribers")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(variableDescribers.All(v => !(v is IRepeaterFormulaVariableDescriber)));

            _StepDescriber = repeaterStepDescriber;
            _VariableDescribers = variableDescribers;
            _DeserializerFactory = deserializerFactory;
        }

        /// <summary>
        /// Asks each describer's item builder for an item at the index, giving one new item per
        /// describer and no user lists.
        /// </summary>
        public IRepeatedStep Create(int index)
        {
            var items = new List<IItem>();
            foreach (IVariableDescriber describer in _VariableDescribers)
            {
                items.Add(describer.GetItemBuilder().Create(index));
            }

            return new RepeatedStep(_StepDescriber, index, NullUserListValuesContainers.Instance, new Items(items));
        }

        public IRepeatedStep Create(IEnumerable<IItem> items)
        {
            Condition.Requires(items, "items").IsNotNull();

            // All items must share a single Index, and each item's variable must be known to a
            // describer. An empty sequence gives zero groups and fails the first check.
            Condition.Requires(items, "items")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(items.GroupBy(v => v.Index).Count() == 1)
                .Evaluate(items.All(i => _VariableDescribers.Any(v => v.IdVariable == i.VariableDescriber.IdVariable)));


            // The check above leaves exactly one distinct index, so Single takes it.
            int index = items.Select(i => i.Index).Distinct().Single();

            // The items are used as given, so describers with no matching item get no item here.
            return new RepeatedStep(_StepDescriber, index, NullUserListValuesContainers.Instance, new Items(items));
        }

        public IRepeatedStep Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();

            // The instance variables must share one PrIndex and this builder's step id, and each
            // IdVariable must match a describer. Otherwise an ArgumentException with the matching
            // message is thrown.
            Condition.Requires(instanceVariables, "instanceVariables")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(instanceVariables.GroupBy(v => v.PrIndex).Count() == 1, InstanceVariablesShouldHaveSameIndex)
                .Evaluate(instanceVariables.All(v => v.IdStep == _StepDescriber.IdStep), InstanceVariablesShouldHaveSameIdStep)
                .Evaluate(instanceVariables.All(v => _VariableDescribers.FirstOrDefault(m => m.IdVariable == v.IdVariable) != null), InstanceVariablesShouldHaveAVariableDescriptor);


            // All variables share one PrIndex, so the first one gives the index for the whole
            // step.
            int index = instanceVariables.First().PrIndex;

            var items = new List<IItem>();
            foreach (IVariableDescriber describer in _VariableDescribers)
            {
                IEnumerable<IInstanceVariable> item = instanceVariables.Where(v => v.IdVariable == describer.IdVariable);
                // A describer with stored values builds its item from them, and the rest get a new
                // item at the index. Example: with describers A and B, and stored variables only
                // for A at index 3, A is built from its variables and B is created at 3.
                if (item != null && item.Any())
                    items.Add(describer.GetItemBuilder().Create(item));
                else
                    items.Add(describer.GetItemBuilder().Create(index));
            }

            return new RepeatedStep(_StepDescriber, index, NullUserListValuesContainers.Instance, new Items(items));
        }

        public IRepeatedStep Create(IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IInstanceUserListChange> instanceUserListChanges, IEnumerable<IUserListField> usersListsFields)
        {
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();
            Condition.Requires(instanceUserListChanges, "instanceUserListChanges").IsNotNull().IsNotEmpty();

            // Checks as in the overload above, and also requires every instance variable to come
            // from one UiInstance.
            Condition.Requires(instanceVariables, "instanceVariables")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(instanceVariables.GroupBy(i => i.UiInstance).Count() == 1)
                .Evaluate(instanceVariables.GroupBy(v => v.PrIndex).Count() == 1, InstanceVariablesShouldHaveSameIndex)
                .Evaluate(instanceVariables.All(v => v.IdStep == _StepDescriber.IdStep), InstanceVariablesShouldHaveSameIdStep)
                .Evaluate(instanceVariables.All(v => _VariableDescribers.FirstOrDefault(m => m.IdVariable == v.IdVariable) != null), InstanceVariablesShouldHaveAVariableDescriptor);

            int index = instanceVariables.First().PrIndex;

            // User-list changes must carry the same index and step id as the variables, and come
            // from a single UiInstance among themselves.
            Condition.Requires(instanceUserListChanges, "instanceUserListChanges")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(instanceUserListChanges.All(i => i.PrIndex == index))
                .Evaluate(instanceUserListChanges.All(i => i.IdStep == _StepDescriber.IdStep))
                .Evaluate(instanceUserListChanges.GroupBy(i => i.UiInstance).Count() == 1);

            // Every user-list field must belong to a list named by some change, so no field is
            // left without a container.
            Condition.Requires(usersListsFields, "usersListsFields")
                .WithExceptionOnFailure<ArgumentException>()
                .Evaluate(usersListsFields.All(u => instanceUserListChanges.Select(c => c.UiList).Contains(u.UiList)));


            var items = new List<IItem>();
            foreach (IVariableDescriber describer in _VariableDescribers)
            {
                IEnumerable<IInstanceVariable> item = instanceVariables.Where(v => v.IdVariable == describer.IdVariable);
                if (item != null && item.Any())
                    items.Add(describer.GetItemBuilder().Create(item));
                else
                    items.Add(describer.GetItemBuilder().Create(index));
            }

            var userListValuesContainers = new List<UserListValuesContainer>();
            foreach (var instanceUserListChange in instanceUserListChanges)
            {
                // One container per change, given only the fields whose UiList matches that
                // change, together with the deserializer factory.
                userListValuesContainers.Add(new UserListValuesContainer(instanceUserListChange, usersListsFields.Where(u => u.UiList == instanceUserListChange.UiList), _DeserializerFactory));
            }

            return new RepeatedStep(_StepDescriber, index, new UserListValuesContainers(userListValuesContainers), new Items(items));
        }

    }
}
