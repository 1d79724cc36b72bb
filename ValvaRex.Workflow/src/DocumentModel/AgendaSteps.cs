/*
 * Holds the agenda rows of one repeater and finds them by row index, not by list position. The
 * constructor requires that all rows share one step id and that no index repeats; an empty list
 * passes both checks. The indexer, ContainsIndex and AvailableIndexes all search the stored list,
 * and Clone builds a new collection from cloned rows, so the checks run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// The agenda rows of one repeater, addressed by their index.
    /// </summary>
    internal class AgendaSteps : Steps<IAgendaStep>, IAgendaSteps
    {
        public AgendaSteps(IEnumerable<IAgendaStep> agendaSteps)
        {
            Condition.Requires(agendaSteps, nameof(agendaSteps)).IsNotNull();
            // All rows belong to one step and no index repeats, as for the repeated rows.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(agendaSteps, nameof(agendaSteps))
                .Evaluate(agendaSteps.Select(x => x.StepDescriber.IdStep).Distinct().Count() < 2)
                .Evaluate(agendaSteps.Select(x => x.Index).Distinct().Count() == agendaSteps.Count());

            // ToList stores a copy, so later changes to the caller's sequence do not reach this
            // collection.
            _Steps = agendaSteps.ToList();
        }

        public IEnumerable<int> AvailableIndexes => _Steps.Select(s => s.Index);

        public override bool ContainsIndex(long index)
        {
            return _Steps.Any(s => s.Index == index);
        }

        public override IAgendaStep this[long index]
        {
            get
            {
                try
                {
                    return _Steps.First(s => s.Index == index);
                }
                catch (InvalidOperationException e)
                {
                    // First throws InvalidOperationException when no row has the index; it is
                    // rethrown as IndexOutOfRangeException, with the original kept as inner
                    // exception.
                    throw new IndexOutOfRangeException($"The step index {index} was out of range", e);
                }
            }
        }

        public override ISteps<IAgendaStep> Clone()
        {
            return new AgendaSteps(_Steps.Select(s => (IAgendaStep)s.Clone()).ToList());
        }

        public IAgendaItems GetItems()
        {
            // Passes each row's item collection, in list order, to one AgendaItems.
            return new AgendaItems(_Steps.Select(s => s.GetItems()).ToArray());
        }

        public void ForEach(Action<IAgendaStep> action)
        {
            foreach (var s in _Steps)
            {
                action(s);
            }
        }

        public async Task ForEachAsync(Func<IAgendaStep, Task> action)
        {
            foreach (var s in _Steps)
            {
                await action(s);
            }
        }
    }
}
