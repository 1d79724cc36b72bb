/*
 * Pairs a variable name with a KeyTypes key and carries no value.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Enums.Formula.Model
{
  public class VariableDefaultValueEventArguments
  {
    public string VariableName { get; set; }

    public KeyTypes VariableKey { get; set; }
  }
}
