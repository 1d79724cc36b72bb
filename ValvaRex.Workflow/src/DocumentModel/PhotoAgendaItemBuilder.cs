/*
 * Builds photo agenda items. The constructor accepts only a describer with Photo input and an
 * Image value. CreateAsync then wraps a new item at the requested index in an already completed
 * task.
 */
#region Usings

using System;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal partial class PhotoAgendaItemBuilder : IPhotoAgendaItemBuilder
    {
        #region Private Fields

        private readonly IPhotoVariableDescriber _VariableDescriber;
       
        #endregion

        #region Constructors

        public PhotoAgendaItemBuilder(IPhotoVariableDescriber variableDescriber)
        {
            // The null check must come before the type checks below, which read the describer's
            // properties.
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Photo, "Wrong variable describer. Must be a 'Photo' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, "Wrong variable describer value. Must be a 'Image' type.");

            // The validated describer is handed to every item this builder creates.
            _VariableDescriber = variableDescriber;
        }

		#endregion

		#region IAgendaItemBuilder

        public Task<IAgendaItem> CreateAsync(Int32 index)
        {
            // No work is awaited here. Items created this way always start with IsFixedValue
            // false.
            return Task.FromResult<IAgendaItem>(new PhotoAgendaItem(_VariableDescriber, index, false));
        }

		#endregion
	}
}
