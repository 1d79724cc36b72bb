/*
 * Represents the summary of a repeating step: it gathers the step's repetitions, its agenda
 * entries and the items used by formulas over the repetitions, plus a creation date. The indexes
 * it offers are those present in either collection, and its item list combines the repetitions'
 * items with the formula items. Equality and hashing use only the describer's step id, and Clone
 * copies each collection through its own Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Workflow.Describers;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    class SummaryStep : StepBase,ISummaryStep
    {
        #region Fields

        private readonly IRepeatedSteps _RepeatedSteps;
        private readonly IAgendaSteps _AgendaSteps;
        private readonly IRepeaterStepDescriber _StepDescriber;
        private readonly IItems _RepeatedFormulaItems;
        private readonly DateTime _StepDate;
        #endregion

        public SummaryStep(IRepeaterStepDescriber repeaterStepDescriber,
            IRepeatedSteps steps,
            IAgendaSteps agendaSteps,
            IItems repeatedFormulaItems,
            DateTime stepDate
            )
        {
            Conditions.Condition.Requires(repeaterStepDescriber, "repeaterStepDescriber").IsNotNull();           
            Conditions.Condition.Requires(steps, "steps").IsNotNull();
            Conditions.Condition.Requires(agendaSteps, "agendaSteps").IsNotNull();
            _StepDescriber = repeaterStepDescriber;
            _RepeatedSteps = steps;
            _RepeatedFormulaItems = repeatedFormulaItems;
            _AgendaSteps = agendaSteps;
            _StepDate = stepDate;
        }

        public override long Id
        {
            get { return _StepDescriber.IdStep; }
        }
        ///<inheritdoc/>
        public override IStepBaseDescriber StepDescriber
        {
            get { return _StepDescriber; }
        }

        public IRepeatedSteps Steps
        {
            get
            {
                return _RepeatedSteps;
            }
        }

        public IAgendaSteps AgendaSteps
        {
            get { return _AgendaSteps; }
        }


        public IItems RepeaterFormulaItems
        {
            get { return _RepeatedFormulaItems; }
        }

        public IEnumerable<int> AvailableIndexes
        {
            // Indexes from both collections are merged without repeats, repetition indexes first;
            // for example repeated {1, 2} and agenda {2, 3} give 1, 2, 3.
            get { return _RepeatedSteps.AvailableIndexes.Union(_AgendaSteps.AvailableIndexes).Distinct(); }
        }

        public DateTime StepDate
        {
            get
            {
                return this._StepDate;
            }
        }
        #region Methods
        ///<inheritdoc/>
        public override bool Equals(IStepBase other)
        {
            // Only another SummaryStep matches, so the summary and a RepeatedStep of the same
            // describer are never equal even with the same id.
            return other != null && other is SummaryStep &&
                   _StepDescriber.IdStep == ((SummaryStep) other).StepDescriber.IdStep;
        }
        ///<inheritdoc/>
        public override int GetHashCode()
        {
            // Matches Equals: only the step id counts, cast to int.
            return (int)_StepDescriber.IdStep;
        }
        ///<inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as IStepBase);
        }
        ///<inheritdoc/>
        public override IStepBase Clone()
        {
            // Each collection clone is cast back with as; if a Clone returned another type, the
            // resulting null would fail the constructor's check.
            return new SummaryStep(_StepDescriber,
                Steps.Clone() as IRepeatedSteps,
                 AgendaSteps.Clone() as IAgendaSteps,
                _RepeatedFormulaItems.Clone(),
                _StepDate);
        }

        public IItems GetItems()
        {
            // Items from all repetitions come first, then the formula items, gathered into a new
            // array for a new Items object.
            var result = new List<IItem>();
            _RepeatedSteps.GetItems().ForEach(s => result.Add(s));
            _RepeatedFormulaItems.ForEach(s => result.Add(s));
            return new Items(result.ToArray());
        }

        public IItems GetItemsForFormulaEvaluation()
        {
            // Formula evaluation sees only the formula items, not the repetitions' entered items
            // that GetItems includes.
            return _RepeatedFormulaItems;
        }

        #endregion
        #region operator overload

        public static bool operator ==(SummaryStep a, IStepBase b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, null) && b == null)
                return true;

            // Return true if the fields match:
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(SummaryStep a, IStepBase b)
        {
            return !(a == b);
        }

        #endregion

    }
}
