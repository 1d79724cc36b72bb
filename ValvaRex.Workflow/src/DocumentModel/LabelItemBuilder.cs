using System;
using System.Collections.Generic;
using System.ComponentModel;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <inheritdoc />
    internal class LabelItemBuilder : ILabelItemBuilder
    {
        #region Fields

        /// <summary>
        /// Variable describer associated to the builder.
        /// </summary>
        private readonly ILabelVariableDescriber _VariableDescriber;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new istance of <see cref="LabelItemBuilder"/> by attaching it to a <see cref="ILabelVariableDescriber"/>.
        /// </summary>
        /// <param name="variableDescriber">The <see cref="ILabelVariableDescriber"/> to which the builder will be attached.</param>
        /// <exception cref="ArgumentNullException"><paramref name="variableDescriber"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="variableDescriber"/> is not a '<see cref="ModelVariable.InputTypes"/>.Label' type or a '<see cref="ModelVariable.ValueTypes"/>.Text' type.</exception>
        public LabelItemBuilder(ILabelVariableDescriber variableDescriber)
        {
            // Null is checked first so that the type checks below can read the describer's
            // properties without failing.
            Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            
            // Only a Label input with a Text value is accepted, and any other describer fails with
            // ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescriber, nameof(variableDescriber))
                     .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Label, "Wrong instance variable. Must be a 'Label' type.")
                     .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong instance variable value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public IItem Create(int index)
        {
            return new LabelItem(_VariableDescriber, index);
        }

        /// <summary>
        /// Labels have no stored values, so the argument is ignored and the result is always the
        /// same as an empty item at position 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Non esistono instance variable delle label, utilizzare il metodo Create.")]
        /// <inheritdoc />
        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables) => Create(0);

        #endregion
    }
}
