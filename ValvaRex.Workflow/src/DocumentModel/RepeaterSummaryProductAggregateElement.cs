/*
 * Aggregate summary line tied to a product variable, adding which key of that variable the
 * aggregate reads. The value, type, variable reference, visibility and label are passed to the
 * base constructor.
 */
using System;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
	
	public class RepeaterSummaryProductAggregateElement : RepeaterSummaryAggregateElement
	{
		ModelVariable.KeyTypes _ProductKeyType;

		public RepeaterSummaryProductAggregateElement(Double? value, ModelVariable.FormulaValues type, long idVariableRef, ModelVariable.KeyTypes productKeyType, Boolean isVisible, string labelText)
			: base(value, type, idVariableRef, isVisible, labelText)
		{
			_ProductKeyType = productKeyType;
		}

		public ModelVariable.KeyTypes ProductKeyType { get { return _ProductKeyType; } }
	}
}
