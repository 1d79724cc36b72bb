using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Business.ModelVariables
{
    /// <summary>
    /// Declares a ModelVariable subclass that adds no members of its own.
    /// </summary>
    public class RepeaterFormulaVariable : ModelVariable
    {
    }
}
