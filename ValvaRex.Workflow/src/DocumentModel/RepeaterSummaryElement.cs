/*
 * Common base for repeater summary lines, with the formula type, visibility, label and display
 * text all fixed at construction.
 */
using System;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
	
	public abstract class RepeaterSummaryElement
	{
		Boolean _IsVisible;
		string _DisplayText;
		string _LabelText;
		ModelVariable.FormulaValues _Type;

		public RepeaterSummaryElement(ModelVariable.FormulaValues type, Boolean isVisible, string labelText, string value)
		{
			_Type = type;
			_IsVisible = isVisible;
			// Built once from the label and value text; for example, label Total with value 12
			// gives "Total: 12", and a null label leaves nothing before the colon.
			_DisplayText = string.Format("{0}: {1}", labelText, value);
			_LabelText = labelText;
		}

		public Boolean IsVisible { get { return _IsVisible; } }
		public string DisplayText { get { return _DisplayText; } }
		public string LabelText { get { return _LabelText; } }
		public ModelVariable.FormulaValues Type { get { return _Type; } }
	}
}
