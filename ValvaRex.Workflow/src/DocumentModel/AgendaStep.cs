/*
 * One planned row of a repeater, taken from the agenda: the repeater describer, the row index and
 * the agenda items of that row. Identity is the step id plus the index, as for a repeated step.
 */
using Conditions;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    class AgendaStep : StepBase, IAgendaStep
    {
        private readonly IRepeaterStepDescriber _StepDescriber;
        private readonly int _Index;
        private readonly IAgendaItems _Items;

        public AgendaStep(IRepeaterStepDescriber stepDescriber, int index, IAgendaItems items)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.Requires(items, nameof(items)).IsNotNull();
            _StepDescriber = stepDescriber;
            _Index = index;
            _Items = items;
        }

        public override long Id => _StepDescriber.IdStep;

        public override IStepBaseDescriber StepDescriber => _StepDescriber;

        public int Index => _Index;

        public IAgendaItems GetItems()
        {
            return _Items;
        }

        public override IStepBase Clone()
        {
            return new AgendaStep(_StepDescriber, _Index, _Items.Clone());
        }

        public override bool Equals(IStepBase other)
        {
            return other is AgendaStep a && a.StepDescriber.IdStep == StepDescriber.IdStep && a.Index == Index;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IStepBase);
        }

        public override int GetHashCode()
        {
            return (int)(StepDescriber.IdStep ^ Index);
        }
    }
}
