using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflows.Formula
{
    /// <summary>
    /// Pairs a data container variable with its variable key for use by formula code.
    /// </summary>
    public class FormulaInfo
    {
        public DataContainerVariable Variable { get; set; }

        public VariableKey Key { get; set; }
    }
}
