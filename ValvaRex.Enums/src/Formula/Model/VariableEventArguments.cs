/*
 * Pairs a variable name and KeyTypes key with that variable's current value as an object.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Enums.Formula.Model
{
  public class VariableEventArguments
  {
    public string VariableName { get; set; }

    public KeyTypes VariableKey { get; set; }

    public object CurrentValue { get; set; }
  }
}
