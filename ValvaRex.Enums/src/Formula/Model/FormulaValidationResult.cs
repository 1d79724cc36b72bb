/*
 * Reports a formula check as a success flag plus a FormulaException.
 */
using System;

namespace ValvaRex.Enums.Formula.Model
{
  public class FormulaValidationResult
  {
    public bool Success { get; set; }

    public FormulaException Exception { get; set; }
  }
}
