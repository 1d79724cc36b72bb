/*
 * Declares an internal ModelVariable subclass that adds no members of its own.
 */
using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Business.ModelVariables
{
    class CheckVariable : ModelVariable
    {
    }
}
