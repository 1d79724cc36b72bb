/*
 * Wraps a location value holder as an agenda item. The describer must have the GPS input type and
 * the Text value type. The shorter constructor supplies a new default value and defers to the full
 * constructor, where the checks run.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class GpsAgendaItem : AgendaItem, IGpsAgendaItem
    {
        private readonly IGpsAgendaItemValue _Value;

        public GpsAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new GpsAgendaItemValue()) { }

        public GpsAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IGpsAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // A mismatch on either property throws ArgumentException; for example, a GPS describer
            // with a Float value fails the second check.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.GPS, "Wrong variable describer. Must be a 'GPS' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public IGpsAgendaItemValue Value => _Value;

        /// <summary>
        /// Clones the value but keeps the same describer instance, index and fixed flag in the
        /// copy.
        /// </summary>
        public override IAgendaItem Clone()
            => new GpsAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IGpsAgendaItemValue);
    }
}
