/*
 * Agenda item for a check variable. It accepts only a Check describer holding a Bit value and
 * wraps a typed value, a new empty one by default. Clone copies the index, flag and describer
 * reference and pairs them with a cloned value.
 */
#region Usings

using System;
using Conditions;
using ValvaRexModelEnum = ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Describers;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CheckAgendaItem : AgendaItem, ICheckAgendaItem
    {
        #region Private Fields

        private ICheckAgendaItemValue _Value;

        #endregion



        #region Constructors

        public CheckAgendaItem(IVariableDescriber variableDescriber, Int32 index, Boolean isFixedValue)
            : this(variableDescriber, index, isFixedValue, new CheckAgendaItemValue()) { }

        public CheckAgendaItem(IVariableDescriber variableDescriber, Int32 index, Boolean isFixedValue, ICheckAgendaItemValue value)
            : base(variableDescriber, index, isFixedValue)
        {
            Condition.Requires(value, "value")
                .IsNotNull();
            // Runs after the base constructor's null check on the describer. A wrong input type or
            // a non-Bit value type throws ArgumentException with the matching message.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ValvaRexModelEnum.InputTypes.Check, "Wrong variable describer. Must be a 'Check' type.")
                .Evaluate(variableDescriber.ValueType == ValvaRexModelEnum.ValueTypes.Bit, "Wrong variable describer value. Must be a 'Bit' type.");

            _Value = value;
        }

        #endregion

        #region ICheckAgendaItem

        public ICheckAgendaItemValue Value { get { return _Value; } }

        #endregion

        #region Object

        public override IAgendaItem Clone()
        {
            // The as cast yields null for a mismatched clone type, which the constructor then
            // rejects.
            var clonedValue = _Value.Clone() as ICheckAgendaItemValue;
            return new CheckAgendaItem(VariableDescriber, Index, IsFixedValue, clonedValue);
        }

        #endregion



    }
}
