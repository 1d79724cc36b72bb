using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Business.ModelVariables
{
    /// <summary>
    /// Declares an internal ModelVariable subclass that adds no members of its own.
    /// </summary>
    class RadioVariable : ModelVariable
    {
    }
}
