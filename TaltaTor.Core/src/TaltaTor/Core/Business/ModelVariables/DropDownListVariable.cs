/*
 * Declares a ModelVariable subclass that adds no members of its own.
 */
using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Business.ModelVariables
{
    public class DropDownListVariable : ModelVariable
    {
    }
}
