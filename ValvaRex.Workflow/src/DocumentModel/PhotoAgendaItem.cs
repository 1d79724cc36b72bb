/*
 * Wraps an image value holder as a photo agenda item. The describer must have the Photo input type
 * and the Image value type. The shorter constructor supplies a new default value and then passes
 * through the same checks.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class PhotoAgendaItem : AgendaItem, IPhotoAgendaItem
    {
        private readonly IPhotoAgendaItemValue _Value;

        public PhotoAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new PhotoAgendaItemValue()) { }

        public PhotoAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IPhotoAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // The Sign input type also carries Image values, so the input type is what separates
            // this class from the signature item. A Sign describer here throws ArgumentException.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Photo, "Wrong variable describer. Must be a 'Photo' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, "Wrong variable describer value. Must be a 'Image' type.");

            _Value = value;
        }

        public IPhotoAgendaItemValue Value => _Value;

        /// <summary>
        /// Clones the value and keeps the describer, index and fixed flag. A Clone result of
        /// another type turns into null through the as cast and fails the null check.
        /// </summary>
        public override IAgendaItem Clone()
            => new PhotoAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IPhotoAgendaItemValue);
    }
}
