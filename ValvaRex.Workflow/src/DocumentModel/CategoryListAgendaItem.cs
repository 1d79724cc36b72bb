/*
 * Agenda item for a category list variable. The constructor checks the describer's input and value
 * types and pairs it with a typed value, using a fresh empty one if none is given. Clone copies
 * the item with a cloned value.
 */
#region Usings

using System;
using Conditions;
using ValvaRexModelEnum = ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Describers;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CategoryListAgendaItem : AgendaItem, ICategoryListAgendaItem
    {
        #region Private Fields

        private readonly ICategoryListAgendaItemValue _Value;

        #endregion



        #region Constructors

        /// <summary>
        /// Defaults to a new CategoryListAgendaItemValue, so Value is never null.
        /// </summary>
        public CategoryListAgendaItem(IVariableDescriber variableDescriber, Int32 index, Boolean isFixedValue)
            : this(variableDescriber, index, isFixedValue, new CategoryListAgendaItemValue()) { }

        public CategoryListAgendaItem(IVariableDescriber variableDescriber, Int32 index, Boolean isFixedValue, ICategoryListAgendaItemValue value)
            : base(variableDescriber, index, isFixedValue)
        {
            // The base constructor has already rejected a null describer, so the checks below can
            // dereference it. Failed Evaluate calls throw ArgumentException instead of the
            // library's default exception.
            Condition.Requires(value, "value")
                .IsNotNull();
            // Accepts both category drop-down and category radio lists, but both must hold Text.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ValvaRexModelEnum.InputTypes.CategoryDropDownList || variableDescriber.InputType == ValvaRexModelEnum.InputTypes.CategoryRadio, "Wrong variable describer. Must be a 'Category List' type.")
                .Evaluate(variableDescriber.ValueType == ValvaRexModelEnum.ValueTypes.Text, "Wrong variable describer. Must be a 'Text' value type.");

            _Value = value;
        }

		#endregion

        #region ICategoryListAgendaItem

        public ICategoryListAgendaItemValue Value { get { return _Value; } }

        #endregion



        #region Object

        public override IAgendaItem Clone()
        {
            // The describer is shared, not copied; only the value is cloned. If the clone is not
            // an ICategoryListAgendaItemValue, the cast gives null and the constructor's null
            // check throws.
            return new CategoryListAgendaItem(VariableDescriber, Index, IsFixedValue, (Value.Clone() as ICategoryListAgendaItemValue));
        }

		#endregion

	}
}
