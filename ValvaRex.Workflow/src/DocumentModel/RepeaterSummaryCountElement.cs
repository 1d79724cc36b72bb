/*
 * Summary line holding an integer count. The base class gets the count as text, so a count of 3
 * labelled Rows displays "Rows: 3".
 */
using System;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
	
	public class RepeaterSummaryCountElement : RepeaterSummaryElement
	{
		int _Value;

		public RepeaterSummaryCountElement(int value, ModelVariable.FormulaValues type, Boolean isVisible, string labelText)
			: base(type, isVisible, labelText, value.ToString())
		{
			_Value = value;
		}

		public int Value { get { return _Value; } }
	}
}
