/*
 * Adds a nullable numeric result and the id of the variable it refers to.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
	
	public partial class RepeaterSummaryAggregateElement : RepeaterSummaryElement
	{
		Double? _Value;
		long _IdVariableRef;

		public Double? Value { get { return _Value; } }
		public long IdVariableRef { get { return _IdVariableRef; } }
	}
}
