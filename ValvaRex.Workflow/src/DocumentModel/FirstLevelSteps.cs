/*
 * Holds the first-level steps of a document and finds them by step Id or by step describer. The
 * list is copied once at construction. Lookups, cloning, item collection and the ForEach helpers
 * then walk it in order, while add, update and remove come from the Steps base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class FirstLevelSteps : Steps<IFirstLevelStep>, IFirstLevelSteps
    {
        public FirstLevelSteps(IEnumerable<IFirstLevelStep> firstLevelSteps)
        {
            Condition.Requires(firstLevelSteps, nameof(firstLevelSteps)).IsNotNull();
            _Steps = firstLevelSteps.ToList();
        }

        public override bool ContainsIndex(long index)
        {
            return _Steps.Any(s => s.Id == index);
        }

        public override IFirstLevelStep this[long index]
        {
            get
            {
                try
                {
                    // First throws InvalidOperationException when no step has this Id; it is
                    // rethrown as IndexOutOfRangeException, so lookups by Id fail like lookups by
                    // index.
                    return _Steps.First(s => s.Id == index);
                }
                catch (InvalidOperationException e)
                {
                    throw new IndexOutOfRangeException($"The step id {index} was out of range", e);
                }
            }
        }

        public override ISteps<IFirstLevelStep> Clone()
        {
            List<IFirstLevelStep> clonedSteps = new List<IFirstLevelStep>();

            foreach (var s in _Steps)
            {
                // Each step is cloned separately, so the new collection shares no step objects
                // with this one; Clone must return an IFirstLevelStep or the cast throws.
                clonedSteps.Add((IFirstLevelStep)s.Clone());
            }

            return new FirstLevelSteps(clonedSteps);
        }

        public IFirstLevelStep GetStep(IStepBaseDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();

            // Matches on the describer's IdStep only and returns null when no step matches.
            return _Steps.FirstOrDefault(s => s.StepDescriber.IdStep == stepDescriber.IdStep);
        }

        public IItems GetItems()
        {
            return new Items(_Steps.Select(s => s.GetItems()).ToArray());
        }

        public void ForEach(Action<IFirstLevelStep> action)
        {
            foreach (var s in _Steps)
            {
                action(s);
            }
        }

        public async Task ForEachAsync(Func<IFirstLevelStep, Task> action)
        {
            foreach (var s in _Steps)
            {
                // Steps are awaited one at a time, so each action finishes before the next one
                // starts.
                await action(s);
            }
        }
    }
}
