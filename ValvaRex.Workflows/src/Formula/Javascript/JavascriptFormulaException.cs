/*
 * Formula exception that the JavaScript executor raises around the exceptions it catches.
 */
using ValvaRex.Enums.Formula.Model;
using System;

namespace ValvaRex.Workflows.Formula.Javascript
{
	public class JavascriptFormulaException : FormulaException
	{
		public JavascriptFormulaException(Exception exception) : base(exception)
		{

		}
	}
}
