/*
 * Holds the repeated instances of one step, told apart by their Index. The constructor and
 * AddOrUpdate keep every instance on the same step describer IdStep. Lookups, cloning, item
 * collection and user-list searches then walk the list in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class RepeatedSteps : Steps<IRepeatedStep>, IRepeatedSteps
    {
        public RepeatedSteps(IEnumerable<IRepeatedStep> repeatedSteps)
        {
            Condition.Requires(repeatedSteps, nameof(repeatedSteps)).IsNotNull();
            // Fewer than two distinct IdStep values means all steps share one step describer, and
            // an empty input also passes; mixed steps throw ArgumentException.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(repeatedSteps, nameof(repeatedSteps))
                .Evaluate(repeatedSteps.Select(x => x.StepDescriber.IdStep).Distinct().Count() < 2);
            // Indexes must be unique: indexes {0,1,1} give 2 distinct values out of 3 and throw
            // ArgumentException.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(repeatedSteps, nameof(repeatedSteps))
                .Evaluate(repeatedSteps.Select(x => x.Index).Distinct().Count() == repeatedSteps.Count());

            _Steps = repeatedSteps.ToList();
        }

        /// <summary>
        /// Projected lazily from the live list, so enumerating it later reflects any adds and
        /// removes made since.
        /// </summary>
        public IEnumerable<int> AvailableIndexes => _Steps.Select(s => s.Index);

        public override bool ContainsIndex(long index)
        {
            return _Steps.Any(s => s.Index == index);
        }

        public override IRepeatedStep this[long index]
        {
            get
            {
                try
                {
                    // Looks up by the step's Index property, not by list position; a missing index
                    // becomes IndexOutOfRangeException.
                    return _Steps.First(s => s.Index == index);
                }
                catch (InvalidOperationException e)
                {
                    throw new IndexOutOfRangeException($"The step index {index} was out of range", e);
                }
            }
        }

        public override ISteps<IRepeatedStep> Clone()
        {
            List<IRepeatedStep> clonedSteps = new List<IRepeatedStep>();

            foreach (var s in _Steps)
            {
                clonedSteps.Add((IRepeatedStep)s.Clone());
            }

            return new RepeatedSteps(clonedSteps);
        }

        public IItems GetItems()
        {
            List<IItems> itemsList = new List<IItems>();

            foreach (var s in _Steps)
            {
                itemsList.Add(s.GetItems());
            }

            return new Items(itemsList.ToArray());
        }

        public override void AddOrUpdate(IRepeatedStep step)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();
            // The new step must share the IdStep of every step already held; with an empty list
            // the check passes, so the first step added sets the IdStep.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(_Steps, nameof(_Steps))
                .Evaluate(_Steps.TrueForAll(s => s.StepDescriber.IdStep == step.StepDescriber.IdStep));

            base.AddOrUpdate(step);
        }

        public IUserListValuesContainer GetUserListValuesContainer(string userListCode, string userListValueCode)
        {
            // Asks each step in order and returns the first non-null container, or null when no
            // step has one.
            return _Steps
                .Select(s => s.UserListValuesContainers.GetUserListValuesContainer(userListCode, userListValueCode))
                .FirstOrDefault(u => u != null);
        }

        public void ForEach(Action<IRepeatedStep> action)
        {
            foreach (var s in _Steps)
            {
                action(s);
            }
        }

        public async Task ForEachAsync(Func<IRepeatedStep, Task> action)
        {
            foreach (var s in _Steps)
            {
                await action(s);
            }
        }
    }
}
