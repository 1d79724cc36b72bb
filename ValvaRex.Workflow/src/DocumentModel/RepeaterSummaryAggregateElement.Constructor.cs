using System;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
	public partial class RepeaterSummaryAggregateElement
	{
		/// <summary>
		/// The display text shows the value as it is; a null value shows nothing after the label.
		/// </summary>
		public RepeaterSummaryAggregateElement(Double? value, ModelVariable.FormulaValues type, long idVariableRef, Boolean isVisible, string labelText)
			: base(type, isVisible, labelText, value?.ToString())
		{
			_Value = value;
			_IdVariableRef = idVariableRef;
		}
	}
}
