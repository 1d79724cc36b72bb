/*
 * Builds items for a generic variable by handing each request to the item builder that the
 * attached describer returns from GetItemBuilder. Create(int) forwards the index directly.
 * Create(instanceVariables) first requires a non-empty set of rows that share one item and belong
 * to this describer, then forwards them. The describer is fixed at construction and is the only
 * state, so each call asks it for a builder again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <inheritdoc />
    internal class ItemBuilder : IItemBuilder
    {
        #region Fields

        /// <summary>
        /// Variable describer associated to the builder.
        /// </summary>
        protected readonly IVariableDescriber _VariableDescriber;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new istance of <see cref="ItemBuilder"/> by attaching it to a <see cref="IVariableDescriber"/>.
        /// </summary>
        /// <param name="variableDescriber">The <see cref="IVariableDescriber"/> to which the builder will be attached.</param>
        /// <exception cref="ArgumentNullException"><paramref name="variableDescriber"/> is <see langword="null"/>.</exception>
        public ItemBuilder(IVariableDescriber variableDescriber)
        {
            // A null describer is rejected here, so every later call can read it without a null
            // check.
            Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();

            _VariableDescriber = variableDescriber;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public virtual IItem Create(int index)
        {
            // The builder is fetched on each call rather than cached, so whatever the describer
            // returns at that moment does the work.
            var itemBuilder = _VariableDescriber.GetItemBuilder();
            return itemBuilder.Create(index);
        }

        /// <inheritdoc />
        public virtual IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            // The null and empty checks come first because the checks below enumerate the
            // sequence.
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                     .IsNotNull()
                     .IsNotEmpty();

            // Each row must carry the describer's variable, model revision and step ids, and all
            // rows must share one PrIndex and one UiInstance; any failed check throws
            // ArgumentException with its message. Because the sequence is known to be non-empty, a
            // group count of exactly 1 means all values match: PrIndex 0, 0, 1 gives two groups
            // and fails.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(instanceVariables, nameof(instanceVariables))
                     .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Variable describer must have same id variable as VariableDescriber")
                     .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Variable describer must have same id model revision as VariableDescriber")
                     .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Variable describer must have same id step as VariableDescriber")
                     .Evaluate(instanceVariables.GroupBy(i => i.PrIndex).Count() == 1, "Variable describers must have same PrIndex")
                     .Evaluate(instanceVariables.GroupBy(i => i.UiInstance).Count() == 1, "Variable describers must have same UiInstance");

            // Validation is done here, so the delegated builder receives only rows of one item of
            // this variable.
            var itemBuilder = _VariableDescriber.GetItemBuilder();
            return itemBuilder.Create(instanceVariables);
        }

        #endregion
    }
}
